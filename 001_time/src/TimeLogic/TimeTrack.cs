/*
 * Sets up one client's portal context. The constructor makes the per-client content folders under
 * the server path and derives their URLs from a portal base URL, which comes from the PortalURL
 * app setting or else from the current HTTP request. It picks branding by whichever marker file is
 * found first in the server folder. It then reads the encoded AppDatabase.txt, from the server
 * folder or its parent, to create `Logic`. Any failure during construction is logged and
 * swallowed, so `Logic` can stay null. `LoadParameters`, `LoadPhotosUrls`, `LoggedIdEmployees` and
 * `GetEmployeePhotoUrl` all read through `Logic`, so they depend on a construction that got as far
 * as creating it.
 */
using time.track.logic;
using time.track.logic.Dtos;
using System.IO;
using time.track.logic.Resources.Localization;
using System.Configuration;
using System.Web;
using time.track.framework;
using Shared = time.track.logic.Shared;
using System;
using time.track.utils;
using System.Linq;
using System.Security.Policy;

namespace TimeLogic
{
    /// <summary>
    /// Holds the paths, URLs, branding and `Logic` instance that the portal pages read, for example
    /// as `TimeTrackLogic` in DashTeleworkSource.
    /// </summary>
    public class TimeTrack
    {
        public Logic Logic
        {
            get;
            set;
        }
        public bool AccessBrand { get; set; }
        public bool NexusBrand { get; set; }
        public bool SeltelinBrand { get; set; }
        public string PortalUrl { get; set; }
        public string PicturesPath { get; set; }
        public string PicturesUrl { get; set; }
        public string ExcelPath { get; set; }
        public string ExcelUrl { get; set; }
        public string DownloadsPath { get; set; }
        public string DownloadsUrl { get; set; }
        public string TeleworkPath { get; set; }
        public string TeleworkUrl { get; set; }
        public string TempPath { get; set; }
        public string TempUrl { get; set; }
        public string IconsPath { get; set; }
        public string IconsUrl { get; set; }
        public string TitleApplication { get; set; }
        public string FooterApplication { get; set; }
        public bool BrandConfig { get; set; }
        public bool UseCloud { get; set; }
        /// <summary>
        /// The inline instance is replaced by a new one in the constructor, which is allowed for a
        /// getter-only auto-property.
        /// </summary>
        public Licence fLicence { get; } = new time.track.framework.Licence();
        public string CompanySite { get; set; }
        public string SolutionSite { get; set; }
        public string SolutionSiteAccess { get; set; }
        public string HelpdeskSite { get; set; }
        /// <summary>
        /// These store URLs are defaults; each branding branch except the obvatec, lormelin and
        /// dalreto ones overwrites the first two, and only the default branch overwrites the two
        /// Access ones.
        /// </summary>
        public string AppStoreUrl { get; set; } = "https://apps.apple.com/us/app/time-track-mobile/id1272091478";
        public string GooglePlayUrl { get; set; } = "https://play.google.com/store/apps/details?id=com.time.track.mobile.v6";
        public string AppStoreAccessUrl { get; set; } = "https://apps.apple.com/us/app/time-track-mobile/id1272091478";
        public string GooglePlayAccesssUrl { get; set; } = "https://play.google.com/store/apps/details?id=com.time.track.mobile.v6";
        public string ClientId { get; set; }
        /// <summary>
        /// Reads through `Logic.EmployeeDetails.Employee`, so it needs `Logic` created and a logged
        /// employee loaded.
        /// </summary>
        public Guid LoggedIdEmployees
        {
            get
            {
                return Logic.EmployeeDetails.Employee.IdEmployees;
            }
        }

        public System.Data.DataTable GridDataTable { get; set; }

        /// <summary>
        /// `checkDatabase` is only passed through to the `Logic` constructor.
        /// </summary>
        public TimeTrack(string serverPath, string appVersion, string clientId, bool checkDatabase = true)
        {
            try
            {
                ClientId = clientId;

                // The trailing separator lets later code append file names directly, such as
                // `serverPath + "AppDatabase.txt"`, and lets the Substring at the parent-folder
                // step drop exactly one character. For example, "C:\site" becomes "C:\site\".
                if (!serverPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    serverPath = serverPath + Path.DirectorySeparatorChar;

                // Makes relative file paths resolve against the application base directory for the
                // rest of the process.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                fLicence = new Licence();

                // Each content folder gets a ClientId subfolder and is created if missing. A null
                // ClientId makes Path.Combine throw, which lands in the catch below before `Logic`
                // is created.
                PicturesPath = Path.Combine(serverPath, "Content", "Public", "Images", "Pictures", ClientId);
                time.track.logic.Utils.EnsureDirectoryExists(PicturesPath);

                ExcelPath = Path.Combine(serverPath, "Content", "Public", "Downloads", "Excel", ClientId);
                time.track.logic.Utils.EnsureDirectoryExists(ExcelPath);

                DownloadsPath = Path.Combine(serverPath, "Content", "Public", "Downloads", ClientId);
                time.track.logic.Utils.EnsureDirectoryExists(DownloadsPath);

                TempPath = Path.Combine(serverPath, "Content", "Public", "Temp", ClientId);
                time.track.logic.Utils.EnsureDirectoryExists(TempPath);

                TeleworkPath = Path.Combine(serverPath, "Content", "Public", "Images", "Telework", ClientId);
                time.track.logic.Utils.EnsureDirectoryExists(TeleworkPath);

                IconsPath = Path.Combine(serverPath, "Content", "Public", "Images", "Icons", ClientId);
                time.track.logic.Utils.EnsureDirectoryExists(IconsPath);

                // A non-empty PortalURL setting wins. Otherwise the URL is built from
                // HttpContext.Current, so in that case the constructor must run inside a request.
                if (ConfigurationManager.AppSettings["PortalURL"] != null && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["PortalURL"]))
                {
                    PortalUrl = ConfigurationManager.AppSettings["PortalURL"].ToString();
                }
                else
                {
                    var request = HttpContext.Current.Request;
                    string appVirtualPath = HttpRuntime.AppDomainAppVirtualPath;
                    string authority = request.Url.Authority;
                    string urlScheme = request.Url.Scheme;

                    // The test cloud host contains the cloud host as a substring, so it must be
                    // checked first or it would be rewritten to the cloud host. Any matching host
                    // is forced to https and reduced to the bare host name, dropping a port or
                    // extra prefix.
                    if (authority.Contains("test.cloud.time.track.example"))
                    {
                        urlScheme = "https";
                        authority = "test.cloud.time.track.example";
                    }
                    else if (authority.Contains("cloud.time.track.example"))
                    {
                        urlScheme = "https";
                        authority = "cloud.time.track.example";
                    }
                    else if (authority.Contains("app.time.track.example"))
                    {
                        urlScheme = "https";
                        authority = "app.time.track.example";
                    }
                    else if (authority.Contains("app.access.track.example"))
                    {
                        urlScheme = "https";
                        authority = "app.access.track.example";
                    }

                    PortalUrl = string.Format("{0}://{1}{2}", urlScheme, authority, appVirtualPath);
                }

                if (!PortalUrl.EndsWith("/"))
                    PortalUrl = PortalUrl + "/";

                // Download, Excel and temp URLs are absolute, while picture, icon and telework
                // URLs are relative "../" paths that resolve against a page one folder deep. An
                // empty ClientId simply omits the client segment.
                DownloadsUrl = PortalUrl + "Content/Public/Downloads/" + (string.IsNullOrEmpty(ClientId) ? string.Empty : ClientId + "/");
                ExcelUrl = PortalUrl + "Content/Public/Downloads/Excel/" + (string.IsNullOrEmpty(ClientId) ? string.Empty : ClientId + "/");
                TempUrl = PortalUrl + "Content/Public/Temp/" + (string.IsNullOrEmpty(ClientId) ? string.Empty : ClientId + "/");
                PicturesUrl = "../Content/Public/Images/Pictures/" + (string.IsNullOrEmpty(ClientId) ? string.Empty : ClientId + "/");
                IconsUrl = "../Content/Public/Images/Icons/" + (string.IsNullOrEmpty(ClientId) ? string.Empty : ClientId + "/");
                TeleworkUrl = "../Content/Public/Images/Telework/" + (string.IsNullOrEmpty(ClientId) ? string.Empty : ClientId + "/");

                // The trailing separator is removed first so GetParent returns the folder above
                // the site, for example "C:\sites\portal\" gives "C:\sites\". It is used only as
                // the fallback location for AppDatabase.txt.
                var parentFolder = Directory.GetParent(serverPath.Substring(0, serverPath.Length - 1)).FullName + "\\";

                // Branding depends on marker files in the server folder, tested in this order, so
                // the first one found wins if several exist. With none of them present, the
                // default branding is used and BrandConfig is false.
                if (File.Exists(serverPath + "DordeBex.txt"))
                {
                    this.BrandConfig = true;
                    this.NexusBrand = true;
                    this.TitleApplication = "ELREVAN Group";
                    this.FooterApplication = "DordeBex Time";
                    this.CompanySite = "https://www.elrevan.example";
                    this.SolutionSite = "https://dordebex.example";
                    this.HelpdeskSite = "https://helpdesk.dordebex.example";
                    this.AppStoreUrl = "https://apps.apple.com/us/app/dordebextime/id1491041515";
                    this.GooglePlayUrl = " https://play.google.com/store/apps/details?id=com.DordeBexTime.v6&hl=pt_PT&pli=1";
                }
                else if (File.Exists(serverPath + "Obvatec.txt"))
                {
                    this.BrandConfig = true;
                    this.TitleApplication = "Obvatec";
                    this.FooterApplication = "Time.cx";
                    this.CompanySite = "http://www.obvatec.example/";
                    this.SolutionSite = "";
                    this.HelpdeskSite = "";
                }
                else if (File.Exists(serverPath + "lormelin.txt"))
                {
                    this.BrandConfig = true;
                    this.TitleApplication = "Dordenia";
                    this.FooterApplication = "lormelin";
                    this.CompanySite = "http://www.dordenia.example/";
                    this.SolutionSite = "";
                    this.HelpdeskSite = "";
                }
                else if (File.Exists(serverPath + "dalreto.txt"))
                {
                    this.BrandConfig = true;
                    this.TitleApplication = "Sentinel Guard";
                    this.FooterApplication = "DalreTo";
                    this.CompanySite = "";
                    this.SolutionSite = "";
                    this.HelpdeskSite = "";
                }
                else if (File.Exists(serverPath + "seltelin.txt"))
                {
                    this.BrandConfig = true;
                    this.SeltelinBrand = true;
                    this.TitleApplication = "Seltelin Software";
                    this.FooterApplication = "ObmeDor";
                    this.CompanySite = "https://www.casulosoftware.example";
                    this.SolutionSite = "https://hr.obmedor.example";
                    this.HelpdeskSite = "https://www.casulosoftware.example";
                    this.AppStoreUrl = "https://apps.apple.com/us/app/time-track-mobile/id1272091478";
                    this.GooglePlayUrl = "https://play.google.com/store/apps/details?id=com.time.track.mobile.v6";
                }
                else
                {
                    this.BrandConfig = false;
                    TitleApplication = "Dalbevia Technologies";
                    // The footer text depends on the current value of AccessBrand.
                    FooterApplication = AccessBrand ? "access.track" : "time.track";
                    CompanySite = "https://www.dalbevia.example";
                    SolutionSite = "https://time.track.example";
                    HelpdeskSite = "https://helpdesk.dalbevia.example";
                    AppStoreUrl = "https://apps.apple.com/us/app/time-track-mobile/id1272091478";
                    GooglePlayUrl = "https://play.google.com/store/apps/details?id=com.time.track.mobile.v6";
                    AppStoreAccessUrl = "https://apps.apple.com/us/app/access-track-mobile/id6738658242";
                    GooglePlayAccesssUrl = "https://play.google.com/store/apps/details?id=com.access.track.mobile.m";
                    SolutionSiteAccess = "https://access.track.example";
                }

                // AppDatabase.txt in the server folder takes precedence over the one in the parent
                // folder. If neither exists, appDatabase stays empty and `Logic` is not created.
                string appDatabase = "";
                string fileName = serverPath + "AppDatabase.txt";

                if (File.Exists(fileName))
                {
                    appDatabase = File.ReadAllText(fileName);
                }
                else
                {
                    fileName = parentFolder + "AppDatabase.txt";
                    if (File.Exists(fileName))
                    {
                        appDatabase = File.ReadAllText(fileName);
                    }
                }

                if (appDatabase != "")
                {
                    // The decoded text is split on '|', and only fields 1 (database name), 2
                    // (cloud flag) and 4 (licence) are used. Fewer than five fields, or a flag
                    // other than "true"/"false", throws and is caught below.
                    string[] _stringParams = Globals.Decode(appDatabase, serverPath).Split('|');
                    string databaseName = _stringParams[1];
                    UseCloud = Convert.ToBoolean(_stringParams[2]);
                    string licence = _stringParams[4];

                    Logic = new Logic(ClientId, PicturesPath, databaseName, UseCloud, serverPath, licence, appVersion, checkDatabase);
                }
            }
            catch (Exception ex)
            {
                // Every construction error is logged as fatal and swallowed, so callers still get
                // an object, possibly with `Logic` null and some paths unset.
                Shared.Log.Fatal("Error create TimeTrack logic instance!!!!", ex);
            }
        }

        /// <summary>
        /// Loads auxiliary tables for the logged user, or for a fixed fallback id when no employee
        /// details are loaded yet. It then loads parameters, details with the licence's module
        /// dictionary, and auxiliary parameters, in that order. `Logic` itself must not be null.
        /// </summary>
        public void LoadParameters(bool loadUrls = false)
        {
            string idUsers = "4a4ba34f-3395-4544-843c-db227dd9c1fb";

            if (Logic.EmployeeDetails != null)
            {
                idUsers = this.Logic.EmployeeDetails.User.IdUsers.ToString();
            }

            this.Logic.Parameters.AllAuxTab = this.Logic.DbMethods.getAllAuxTables(idUsers);
            Logic.LoadParameters(this.PicturesPath);
            Logic.LoadDetails(true, fLicence.GetModuleDictionary());
            Logic.Parameters.LoadAuxiliarParameters();

            if (loadUrls)
            {
                // Photo URLs are only resolved on request, since this may write picture files for
                // every employee.
                LoadPhotosUrls();
            }
        }

        /// <summary>
        /// Unlike LoadParameters, this does not check `EmployeeDetails` for null.
        /// </summary>
        public void LoadPhotosUrls()
        {
            foreach (EmployeeAggregateDto eD in Logic.EmployeeDetails.EmployeeList)
            {
                eD.Employee.PhotoUrl = GetEmployeePhotoUrl(eD.Employee);
            }
        }

        /// <summary>
        /// Stays false when no AppDatabase.txt was found, because the flag is only set from that
        /// file.
        /// </summary>
        public bool IsCloud()
        {
            return this.UseCloud;
        }

        /// <summary>
        /// Returns the default SVG URL for a null employee, an empty photo name or one of the three
        /// default image names. If the named file exists in PicturesPath, it returns the relative
        /// picture URL. Otherwise it rebuilds the file from the database image bytes under the same
        /// name, and falls back to the default when there are no bytes or an error is logged.
        /// </summary>
        public string GetEmployeePhotoUrl(EmployeeDto employee)
        {
            string photoUrl = PortalUrl + "Content/Images/svg/Imagem_default.svg";

            if (employee != null && !String.IsNullOrEmpty(employee.Photo) && employee.Photo != "defaultWomen.gif" && employee.Photo != "defaultMen.gif" && employee.Photo != "Imagem_default.svg")
            {
                try
                {
                    string photoFileName = Path.Combine(PicturesPath, employee.Photo);

                    if (File.Exists(photoFileName))
                    {
                        photoUrl = PicturesUrl + employee.Photo;
                    }
                    else
                    {
                        //ge this photo from new database, create a picture and save it on the new path
                        var employeePicture = Logic.Database.GetEmployeePictureDtoByEmployee(employee.IdEmployees);
                        if (employeePicture != null && employeePicture.ImageBytes != null && employeePicture.ImageBytes.Length > 0)
                        {
                            using (var bitMap = time.track.logic.Utils.Bytes2Bitmap(employeePicture.ImageBytes))
                            {
                                if (bitMap != null)
                                {
                                    // Saving here means later calls find the file on disk and skip
                                    // the database read.
                                    bitMap.Save(photoFileName);
                                    photoUrl = PicturesUrl + employee.Photo;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error creating pictures directory or save file!", ex);
                }
            }

            return photoUrl;
        }
    }

}
