using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace time.track
{
    public partial class timetrackService
    {
        /// <summary>
        /// Runs the alert service: as a Windows service when the service manager starts it,
        /// otherwise (a terminal, or the --console argument) in the console until Enter, Ctrl+C
        /// or, under Mono, SIGINT/SIGTERM.
        /// </summary>
        public static void Main(string[] args)
        {
            var service = new timetrackService();
            if (!args.Contains("--console") && !Environment.UserInteractive)
            {
                ServiceBase.Run(service);
                return;
            }

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };

            if (Environment.OSVersion.Platform == PlatformID.Unix)
                StopOnSignal(stop);

            service.OnStart(args);
            Console.WriteLine("Alert service running; press Enter or Ctrl+C to stop.");
            // Without a console input (e.g. started in the background) only a signal stops it.
            new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
            stop.WaitOne();
            service.OnStop();
        }

        // Kept apart so that Mono.Posix is loaded only when it is used.
        private static void StopOnSignal(ManualResetEvent stop)
        {
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            new Thread(() => { UnixSignal.WaitAny(signals); stop.Set(); }) { IsBackground = true }.Start();
        }
    }
}
