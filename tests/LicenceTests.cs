using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using time.track.framework;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The licence client asks the licence service (its stand-in's handler, served here) and keeps
    /// nothing when the service refuses.
    /// </summary>
    public class LicenceTests
    {
        private const string Url = "http://127.0.0.1:8096/ws/ActivationService.asmx";
        private const string UrlSetting = "time_track_framework_pt_dalbevia_licence_ActivationService";

        [Fact]
        public void RefusedLicenceWritesNoFileAndLeavesEveryModuleClosed()
        {
            // The URL override the portal puts in web.config. Under Mono the settings provider reads
            // only the entry program's config file, which a test domain has not, so it is set here.
            var settings = (ApplicationSettingsBase)typeof(Licence).Assembly.GetType("time.track.framework.Properties.Settings").GetProperty("Default").GetValue(null);
            object previousUrl = settings[UrlSetting];
            settings[UrlSetting] = Url;

            string bin = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bin);
            var listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            try
            {
                Task served = Task.Run(() => LicenceService.Program.Handle(listener.GetContext()));

                var licence = new Licence();
                licence.UpdateLicence(bin);

                Assert.True(served.Wait(TimeSpan.FromSeconds(10)), "the service was not asked");
                Assert.False(File.Exists(bin + "timetrack.license"));
                Assert.Empty(Directory.GetFiles(bin));
                Assert.True(Licence.NeedToRegister());
                Assert.Equal(string.Empty, licence.GetLicenceInfo("Portal").AppVersionName);
                Assert.All(licence.GetModuleDictionary().Values, Assert.False);
                Assert.Equal(0, licence.UsersLimit);
                Assert.Equal(0, licence.DevicesLimit);
            }
            finally
            {
                listener.Stop();
                Directory.Delete(bin, true);
                settings[UrlSetting] = previousUrl;
            }
        }
    }
}
