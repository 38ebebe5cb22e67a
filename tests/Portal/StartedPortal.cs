using System;
using System.Diagnostics;
using System.IO;
using DataLayer;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The portal started the README's way (001_time/start.sh, already built) on a new database made
    /// from the schema and its seed, shared by every test of the "Portal" collection and stopped with
    /// 001_time/stop.sh afterwards.
    /// </summary>
    public sealed class StartedPortal : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080/";

        public StartedPortal()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "timetrack.sln")))
                Root = Path.GetDirectoryName(Root.TrimEnd(Path.DirectorySeparatorChar));

            string databaseFile = Path.Combine(Root, "001_time", "App_Data", "timetrack.db");
            File.Delete(databaseFile);
            Assert.Equal(0, Run("001_time/start.sh", "--no-build"));

            // The portal's own database, for entering the rows a test needs and reading its effects.
            Database = new DataLayerDtos("Data Source=" + databaseFile, string.Empty);
        }

        public string Root { get; }

        public DataLayerDtos Database { get; }

        public void Dispose()
        {
            Run("001_time/stop.sh", "");
        }

        private int Run(string script, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("bash", script + " " + arguments) { WorkingDirectory = Root, UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }

    [CollectionDefinition("Portal")]
    public class PortalCollection : ICollectionFixture<StartedPortal>
    {
    }
}
