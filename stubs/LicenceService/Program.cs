// Stand-in for the licence web service, written from the licence client's calls
// (005_timetrackframeworkProperties/src/Licence.cs, which documents the protocol). It listens on
// http://127.0.0.1:8095/ws/ActivationService.asmx, reads each form-encoded request and answers it with
// a refusal naming what was asked for: no licence is registered here, so it never grants one.
// Start: mono stubs/LicenceService/bin/Debug/net48/LicenceService.exe &
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Web;

namespace LicenceService
{
    public static class Program
    {
        private const string Prefix = "http://127.0.0.1:8095/ws/ActivationService.asmx/";

        public static void Main()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(Prefix);
            listener.Start();
            Console.WriteLine("Licence service stand-in listening on " + Prefix);

            while (true)
                Handle(listener.GetContext());
        }

        // Reads one request and writes its answer.
        public static void Handle(HttpListenerContext context)
        {
            string form;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                form = reader.ReadToEnd();

            byte[] body = Encoding.UTF8.GetBytes(Answer(form));
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        // The answer to one request: always a refusal, since no licence is registered.
        private static string Answer(string form)
        {
            NameValueCollection values = HttpUtility.ParseQueryString(form);
            string asked = !string.IsNullOrEmpty(values["clientId"]) ? "client " + values["clientId"] : "hardware id " + values["hardwareId"];
            return "status=refused\nreason=no licence of " + values["product"] + " is registered for " + asked + "\n";
        }
    }
}
