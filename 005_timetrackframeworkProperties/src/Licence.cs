using System.Collections.Specialized;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using time.track.logic;

namespace time.track.framework
{
    /// <summary>
    /// The licence client. It asks the licence web service (URL in the settings) and keeps what the
    /// service granted; without a granted licence every module is off and every limit is 0.
    /// </summary>
    /// <remarks>
    /// Protocol: an HTTP POST to the service URL with a form body
    /// (application/x-www-form-urlencoded): <c>hardwareId=&lt;id&gt;&amp;product=timetrack</c> for this
    /// installation, or <c>clientId=&lt;id&gt;&amp;product=&lt;app&gt;</c> for a cloud client. The answer
    /// is plain text, one <c>key=value</c> per line. <c>status=granted</c> grants and is followed by
    /// version, usersLimit, usersLimitCloud, devicesLimit, numberSms, numberSmsCloud,
    /// numberLoginsCloud, expires (yyyy-MM-dd), accessCloud, timeCloud (true/false) and modules (a
    /// comma list of the module names of <see cref="GetModuleDictionary"/> that are on). Any other
    /// status (e.g. <c>status=refused</c> with a <c>reason=</c> line), or no answer, grants nothing.
    /// Only the service's answer opens anything: a granted answer is also written to
    /// <c>&lt;bin&gt;timetrack.license</c>, which marks the installation as registered, but the file
    /// itself is never read for permissions.
    /// </remarks>
    public class Licence
    {
        private const string LicenceFileName = "timetrack.license";
        private const string Product = "timetrack";

        // The service's last answer for this installation; null until it has been asked.
        private Dictionary<string, string> answer;

        public string Version { get; private set; } = string.Empty;
        public int UsersLimit { get; private set; }
        public int UsersLimitCloud { get; private set; }
        public int DevicesLimit { get; private set; }
        public int NumberSms { get; private set; }
        public int NumberSMSCloud { get; private set; }
        public int NumberLoginsCloud { get; private set; }
        public DateTime UpdateExpiringDate { get; private set; } = DateTime.MinValue;
        public bool AccessCloud { get; private set; }
        public bool TimeCloud { get; private set; }
        public bool ModuleAutomaticScales { get; private set; }
        public bool ModuleCanteen { get; private set; }
        public bool ModuleDashboardBI { get; private set; }
        public bool ModuleExportation { get; private set; }
        public bool ModulePackageHours { get; private set; }
        public bool ModuleProofOfLife { get; private set; }
        public bool ModuleScales { get; private set; }
        public bool ModuleScalesServices { get; private set; }
        public bool ModuleService { get; private set; }
        public bool ModuleSport { get; private set; }
        public bool ModuleTaskManagement { get; private set; }
        public bool ModuleTelework { get; private set; }
        public bool ModuleVisitors { get; private set; }
        public bool ModuleWS { get; private set; }

        /// <summary>
        /// True while this installation has no licence file.
        /// </summary>
        public static bool NeedToRegister()
        {
            return !File.Exists(DefaultLicenceFile());
        }

        /// <summary>
        /// A stable id of this machine: a hash of the machine name and its network cards' MAC addresses.
        /// </summary>
        public static string GetHardwareID()
        {
            var macs = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(m => m.Length > 0 && m.Trim('0').Length > 0)
                .OrderBy(m => m, StringComparer.Ordinal);

            string source = Environment.MachineName + "|" + string.Join(",", macs);
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
                string hex = BitConverter.ToString(hash, 0, 10).Replace("-", "");
                return string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 4, 4)));
            }
        }

        /// <summary>
        /// Asks the service for this machine's licence and applies its answer; only when it is granted
        /// is the answer also written to binPath + "timetrack.license".
        /// </summary>
        public void UpdateLicence(string binPath)
        {
            answer = Ask(new NameValueCollection
            {
                { "hardwareId", GetHardwareID() },
                { "product", Product }
            }, out string text);

            if (IsGranted(answer))
                File.WriteAllText(binPath + LicenceFileName, text);

            Apply(IsGranted(answer) ? answer : new Dictionary<string, string>());
        }

        /// <summary>
        /// What the service granted this installation (asked once per instance); an edition name of ""
        /// when nothing was granted or the service could not be reached.
        /// </summary>
        public TimeTrackPermitions GetLicenceInfo(string app)
        {
            if (answer == null)
            {
                try
                {
                    answer = Ask(new NameValueCollection
                    {
                        { "hardwareId", GetHardwareID() },
                        { "product", Product }
                    }, out _);
                }
                catch (WebException)
                {
                    answer = new Dictionary<string, string>();
                }
            }

            Apply(IsGranted(answer) ? answer : new Dictionary<string, string>());
            return new TimeTrackPermitions { AppVersionName = Version };
        }

        /// <summary>
        /// Asks the service for a cloud client's licence of app; a refusal closes everything and
        /// leaves UpdateExpiringDate at its minimum, so the account reads as expired.
        /// </summary>
        public TimeTrackPermitions GetLicenceInfoCloud(string clientId, Logic logic, string app)
        {
            Dictionary<string, string> answer = Ask(new NameValueCollection
            {
                { "clientId", clientId },
                { "product", app }
            }, out _);

            Apply(IsGranted(answer) ? answer : new Dictionary<string, string>());
            return new TimeTrackPermitions { AppVersionName = Version };
        }

        /// <summary>
        /// The module flags by module name.
        /// </summary>
        public Dictionary<string, bool> GetModuleDictionary()
        {
            return new Dictionary<string, bool>
            {
                { "AutomaticScales", ModuleAutomaticScales },
                { "Canteen", ModuleCanteen },
                { "DashboardBI", ModuleDashboardBI },
                { "Exportation", ModuleExportation },
                { "PackageHours", ModulePackageHours },
                { "ProofOfLife", ModuleProofOfLife },
                { "Scales", ModuleScales },
                { "ScalesServices", ModuleScalesServices },
                { "Service", ModuleService },
                { "Sport", ModuleSport },
                { "TaskManagement", ModuleTaskManagement },
                { "Telework", ModuleTelework },
                { "Visitors", ModuleVisitors },
                { "WS", ModuleWS }
            };
        }

        private static string DefaultLicenceFile()
        {
            string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.RelativeSearchPath ?? string.Empty);
            return Path.Combine(bin, LicenceFileName);
        }

        private static Dictionary<string, string> Ask(NameValueCollection form, out string text)
        {
            using (var client = new WebClient())
            {
                byte[] body = client.UploadValues(Properties.Settings.Default.time_track_framework_pt_dalbevia_licence_ActivationService, "POST", form);
                text = Encoding.UTF8.GetString(body);
            }
            return Parse(text);
        }

        private static Dictionary<string, string> Parse(string text)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return values;
        }

        private static bool IsGranted(Dictionary<string, string> answer)
        {
            return answer.TryGetValue("status", out string status) && status == "granted";
        }

        private void Apply(Dictionary<string, string> values)
        {
            string Text(string key) => values.TryGetValue(key, out string v) ? v : string.Empty;
            int Number(string key) => int.TryParse(Text(key), out int n) ? n : 0;
            bool Flag(string key) => bool.TryParse(Text(key), out bool b) && b;

            var modules = new HashSet<string>(Text("modules").Split(',').Select(m => m.Trim()), StringComparer.OrdinalIgnoreCase);

            Version = Text("version");
            UsersLimit = Number("usersLimit");
            UsersLimitCloud = Number("usersLimitCloud");
            DevicesLimit = Number("devicesLimit");
            NumberSms = Number("numberSms");
            NumberSMSCloud = Number("numberSmsCloud");
            NumberLoginsCloud = Number("numberLoginsCloud");
            UpdateExpiringDate = DateTime.TryParseExact(Text("expires"), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime expires) ? expires : DateTime.MinValue;
            AccessCloud = Flag("accessCloud");
            TimeCloud = Flag("timeCloud");
            ModuleAutomaticScales = modules.Contains("AutomaticScales");
            ModuleCanteen = modules.Contains("Canteen");
            ModuleDashboardBI = modules.Contains("DashboardBI");
            ModuleExportation = modules.Contains("Exportation");
            ModulePackageHours = modules.Contains("PackageHours");
            ModuleProofOfLife = modules.Contains("ProofOfLife");
            ModuleScales = modules.Contains("Scales");
            ModuleScalesServices = modules.Contains("ScalesServices");
            ModuleService = modules.Contains("Service");
            ModuleSport = modules.Contains("Sport");
            ModuleTaskManagement = modules.Contains("TaskManagement");
            ModuleTelework = modules.Contains("Telework");
            ModuleVisitors = modules.Contains("Visitors");
            ModuleWS = modules.Contains("WS");
        }
    }
}
