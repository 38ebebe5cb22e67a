using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The portal started the README's way (001_time/start.sh, already built) and stopped with
    /// 001_time/stop.sh afterwards.
    /// </summary>
    public sealed class StartedPortal : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080/";

        private readonly string _root;

        public StartedPortal()
        {
            _root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(_root, "timetrack.sln")))
                _root = Path.GetDirectoryName(_root.TrimEnd(Path.DirectorySeparatorChar));

            Assert.Equal(0, Run("001_time/start.sh", "--no-build"));
        }

        public void Dispose()
        {
            Run("001_time/stop.sh", "");
        }

        private int Run(string script, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("bash", script + " " + arguments) { WorkingDirectory = _root, UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }

    public class PortalTests : IClassFixture<StartedPortal>
    {
        private readonly CookieContainer _cookies = new CookieContainer();

        [Fact]
        public void TheSeededAdministratorLogsInAndReachesTheHomePage()
        {
            HttpWebResponse response = LogIn("admin", "admin", out string page);

            Assert.Equal(StartedPortal.Url + "Common/DashboardStack.aspx", response.ResponseUri.ToString());
            Assert.Contains("Administrator", page);
            Assert.Contains("<div class=\"breadcrumb\">Home</div>", page);
            Assert.Contains("news_container", page);
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndLeavesNoAccess()
        {
            HttpWebResponse response = LogIn("admin", "not-the-password", out string page);

            Assert.Equal(StartedPortal.Url + "Login.aspx", response.ResponseUri.ToString());
            Assert.Contains("User not found", page);

            // With the same session the home page still sends the user to the login page.
            Assert.StartsWith(StartedPortal.Url + "Login.aspx?ReturnUrl=", Get("Common/DashboardStack.aspx", out _).ResponseUri.ToString());
        }

        // Posts the login form with the view state of a fresh GET, following the redirects.
        private HttpWebResponse LogIn(string user, string password, out string page)
        {
            Get("Login.aspx", out string form);
            string body = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(form, "__VIEWSTATE")) +
                          "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(form, "__EVENTVALIDATION")) +
                          "&TextBoxUsername=" + Uri.EscapeDataString(user) +
                          "&TextBoxPassword=" + Uri.EscapeDataString(password) +
                          "&ButtonLogin=Login";

            HttpWebRequest request = Request("Login.aspx");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (Stream stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            return Read(request, out page);
        }

        private HttpWebResponse Get(string path, out string page)
        {
            return Read(Request(path), out page);
        }

        private HttpWebRequest Request(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(StartedPortal.Url + path);
            request.CookieContainer = _cookies;
            return request;
        }

        private static HttpWebResponse Read(HttpWebRequest request, out string page)
        {
            var response = (HttpWebResponse)request.GetResponse();
            using (var reader = new StreamReader(response.GetResponseStream()))
                page = reader.ReadToEnd();
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response;
        }

        private static string Hidden(string form, string name)
        {
            return Regex.Match(form, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
