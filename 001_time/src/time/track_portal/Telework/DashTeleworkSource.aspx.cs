/*
 * Builds `dataSourceMoviments`, a string of comma-separated JSON object literals with no
 * surrounding brackets, describing up to 40 recent telework movements for the page to embed. Users
 * whose role has `OnlyIsDataBool` see only their own movements; others get movements for their
 * user id over the past year. Each row gets a shortened name, a localized movement label, a green
 * or red style, the employee photo copied from the database to disk, and the latest telework
 * picture written to the telework folder with a cache-busting URL. If building fails, the whole
 * string is emptied and the error is logged.
 */
using time.track.logic.Resources.Localization;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.utils;
using System.Data;


namespace time.track_portal.Telework
{
    public partial class DashTeleworkSource : BasePageExtended
    {
        protected string _result;

        /// <summary>
        /// Both fields are protected so the page markup can read them. `classDivMovimentType` is
        /// set per row, so after the loop it holds the last row's class.
        /// </summary>
        protected string dataSourceMoviments;
        protected string classDivMovimentType;

        /// <summary>
        /// Passed to GetTable as the maximum number of movements to fetch.
        /// </summary>
        const int maxMovs = 40;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                loadLanguageResources();
                // Runs on every request, including postbacks, so the list is rebuilt each time.
                updateGraphs();
            }
            catch (Exception ex)
            {
                Shared.Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }

        private void loadLanguageResources()
        {

        }

        public void updateGraphs()
        {
            try
            {
                buildDataSourceMoviments();
            }
            catch (Exception ex)
            {
                // Clears any half-built string so the page never receives a truncated list.
                dataSourceMoviments = "";
                Shared.Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
            }

            Shared.Log.Debug("dataSourceMoviments: " + dataSourceMoviments);
        }

        public void buildDataSourceMoviments()
        {
            // Reset because the field keeps its value between calls on the same page instance.
            dataSourceMoviments = string.Empty;
            DataTable dtUsers = GetTable(maxMovs);

            if (dtUsers != null)
            {
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    // A separator goes before every row except the first.
                    if (i != 0)
                        dataSourceMoviments += ", ";

                    string ID = dtUsers.Rows[i]["idMoviments"].ToString();

                    // Tabs and line breaks are removed so each value stays on one line; quoting is
                    // handled later by JavaScriptStringEncode.
                    string d1 = dtUsers.Rows[i]["name"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    string[] words = d1.Split(' ');

                    // Names of three or more words keep only the first and last, for example "A B
                    // C D" becomes "A D". One- or two-word names are kept as they are.
                    if (words.Length > 2)
                    {
                        d1 = words[0] + " " + words[words.Length - 1];
                    }

                    string d2 = dtUsers.Rows[i]["profile"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    string movimentTypeGD = dtUsers.Rows[i]["movimentType"].ToString();
                    string moventTypeName = dtUsers.Rows[i]["mtName"].ToString();

                    // Known movement type ids get a localized label; any other id keeps the mtName
                    // from the database.
                    if (movimentTypeGD == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                    {
                        moventTypeName = Resx.EntryBreak;
                    }
                    else if (movimentTypeGD == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                    {
                        moventTypeName = Resx.EntryAfterWorkingAbroad;
                    }
                    else if (movimentTypeGD == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                    {
                        moventTypeName = Resx.ExitExteriorWork;
                    }
                    else if (movimentTypeGD == "efbee471-0088-4938-b963-2d3ef7b63a55")
                    {
                        moventTypeName = Resx.EntryExtraHours;
                    }
                    else if (movimentTypeGD == "537680e4-965b-4464-a75d-9571fca36bb5")
                    {
                        moventTypeName = Resx.OutExtraHours;
                    }
                    else if (movimentTypeGD == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                    {
                        moventTypeName = Resx.AccessAllowed;
                    }
                    else if (movimentTypeGD == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                    {
                        moventTypeName = Resx.NotRated;
                    }
                    else if (movimentTypeGD == "15fdeb65-f005-4af2-bce3-b65007b2044a")
                    {
                        moventTypeName = Resx.ExitWork;
                    }
                    else if (movimentTypeGD == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                    {
                        moventTypeName = Resx.ExitToPause;
                    }
                    else if (movimentTypeGD == "1915450a-6903-4e24-9bfc-ef107adb1c11")
                    {
                        moventTypeName = Resx.AccessDenied;
                    }
                    else if (movimentTypeGD == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce")
                    {
                        moventTypeName = Resx.EntryWork;
                    }

                    // A DBNull date throws here, which aborts the whole loop and empties the
                    // result in updateGraphs.
                    DateTime dd = Convert.ToDateTime(dtUsers.Rows[i]["date"]);
                    string d3 = dd.ToString("yyyy-MM-dd");
                    string d4 = dd.ToString("HH:mm");

                    // Decimal commas in coordinates become dots, for example "38,7" becomes
                    // "38.7".
                    string flw = Resx.Telework;
                    string pos = dtUsers.Rows[i]["latitude"].ToString().Replace(',', '.') + ", " + dtUsers.Rows[i]["longitude"].ToString().Replace(',', '.');
                    string classAlert = "../images/telework.png";
                    string photo = "../Content/Images/svg/Imagem_default.svg";
                    string idEmployee = dtUsers.Rows[i]["idEmployees"].ToString();
                    string totalImages = dtUsers.Rows[i]["totalImages"].ToString();
                    string empClass, moimentClass;

                    // The three ids labelled above as work entry, break entry and extra-hours
                    // entry are green; every other type, including unknown ones, is red.
                    if (movimentTypeGD == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" || movimentTypeGD == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53" || movimentTypeGD == "efbee471-0088-4938-b963-2d3ef7b63a55")
                    {
                        moimentClass = "../images/image_moviment_type_green_telework.png";
                        classDivMovimentType = "divMovimentType";                        
                        empClass = "green";
                    }
                    else
                    {
                        moimentClass = "../images/image_moviment_type_red_telework.png";
                        classDivMovimentType = "divMovimentTypeRed";                        
                        empClass = "red";
                    }

                    try
                    {
                        // Non-default photos are fetched and written to PicturesPath on every
                        // build, even if the file already exists. The photo URL is assigned before
                        // Save, so a failed save still leaves it pointing at that file name.
                        if (dtUsers.Rows[i]["photo"].ToString() != "defaultWomen.gif" &&
                            dtUsers.Rows[i]["photo"].ToString() != "defaultMen.gif" &&
                            dtUsers.Rows[i]["photo"].ToString() != "" &&
                            dtUsers.Rows[i]["photo"].ToString() != "Imagem_default.svg")
                        {
                            //get this photo from new db and save this photo in the new photos directory

                            try
                            {
                                Bitmap pic = Bytes2Bitmap(TimeTrackLogic.Logic.DbMethods.getEmployeeProfilePicture(dtUsers.Rows[i]["photo"].ToString(), idEmployee));
                                string studentPhotoCopyFileName = Path.Combine(TimeTrackLogic.PicturesPath, dtUsers.Rows[i]["photo"].ToString());
                                photo = TimeTrackLogic.PicturesUrl + dtUsers.Rows[i]["photo"].ToString();
                                pic.Save(studentPhotoCopyFileName);
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error("Error creating pictures directory or save file!", ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
                    }

                    string photoUrl = "";
                    string photoTeleworkUrl = "";
                    // Only the last row returned is used as the shown picture.
                    var movement = TimeTrackLogic.Logic.DbMethods.GetTeleworkPicturesByMovement(ID,0);

                    if (movement != null && movement.Rows.Count > 0)
                    {
                        System.Data.DataRow row = movement.Rows[movement.Rows.Count - 1];

                        // The file name combines date (yyyyMMddHHmmss), number and image name. An
                        // existing file is reused, so the image bytes are decoded only once.
                        string fileName = Convert.ToDateTime(row["date"]).ToString("yyyyMMddHHmmss") + "_" + row["number"].ToString() + "_" + row["imageName"].ToString() + ".jpg";
                        string photoTeleworkFileName = Path.Combine(TimeTrackLogic.TeleworkPath, fileName);
                        if (!File.Exists(photoTeleworkFileName))
                        {
                            var bitmapData = time.track.logic.Utils.Bytes2Bitmap((byte[])row["imageBytes"]);
                            bitmapData.Save(photoTeleworkFileName);
                        }
                        // A fresh GUID gives 24 Base64 characters; stripping '=' and '+' leaves at
                        // most 22, which can still include '/'. The changing query string keeps
                        // browsers from reusing a cached picture.
                        Guid guid = Guid.NewGuid();
                        string token = Convert.ToBase64String(guid.ToByteArray());
                        token = token.Replace("=", "");
                        token = token.Replace("+", "");
                        string u = TimeTrackLogic.TeleworkUrl + fileName + "?r=" + token;
                        photoUrl = u;
                        // TeleworkUrl begins with "../", so removing it and prefixing PortalUrl
                        // gives an absolute URL, while photoUrl stays relative.
                        photoTeleworkUrl = TimeTrackLogic.PortalUrl + u.Replace("../", "");
                    }

                    // Every value is escaped with JavaScriptStringEncode so quotes or backslashes
                    // can't end the string early. All fields, including TotalImages, are emitted
                    // as strings, and TitleTotalImages is fixed, non-localized text.
                    dataSourceMoviments = dataSourceMoviments +
                    "{\"ID\": \"" + HttpUtility.JavaScriptStringEncode(ID) + "\"" +
                    ",\"idEmployee\": \"" + HttpUtility.JavaScriptStringEncode(idEmployee) + "\""+
                    ",\"divMovimentType\": \"" + HttpUtility.JavaScriptStringEncode(classDivMovimentType) + "\"" +
                    ",\"EmployeeClass\": \"" + HttpUtility.JavaScriptStringEncode(empClass) + "\"" +
                    ", \"Name\": \"" + HttpUtility.JavaScriptStringEncode(d1) + "\"" +
                    ", \"Schedule\": \"" + HttpUtility.JavaScriptStringEncode(d2) + "\"" +
                    ", \"MovimentType\": \"" + HttpUtility.JavaScriptStringEncode(moventTypeName) + "\"" +
                    ", \"ImageMovimentType\": \"" + HttpUtility.JavaScriptStringEncode(moimentClass) + "\"" +
                    ", \"MovimentDate\": \"" + HttpUtility.JavaScriptStringEncode(d3) + "\"" +
                    ", \"MovimentHour\": \"" + HttpUtility.JavaScriptStringEncode(d4) + "\"" +
                    ", \"Device\": \"" + HttpUtility.JavaScriptStringEncode(flw) + "\"" +
                    ", \"Coordinates\": \"" + HttpUtility.JavaScriptStringEncode(pos) + "\"" +
                    ", \"CoordinatesImg\": \"" + HttpUtility.JavaScriptStringEncode(classAlert) + "\"" +
                    ", \"EmployeePhoto\": \"" + HttpUtility.JavaScriptStringEncode(photo) + "\"" +
                    ", \"LastPhoto\": \"" + HttpUtility.JavaScriptStringEncode(photoUrl) + "\"" +
                    ", \"LastPhotoURL\": \"" + HttpUtility.JavaScriptStringEncode(photoTeleworkUrl) + "\"" +
                    ", \"TotalImages\": \"" + HttpUtility.JavaScriptStringEncode(totalImages) + "\"" +
                    ", \"TitleTotalImages\": \"Capturas:" + "\" }";
                }
            }
        }

        /// <summary>
        /// The MemoryStream is not disposed here, because a GDI+ Bitmap built from a stream needs
        /// the stream for the bitmap's lifetime. Null bytes throw, which the per-photo catch logs.
        /// </summary>
        private System.Drawing.Bitmap Bytes2Bitmap(byte[] bytes)
        {
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(new System.IO.MemoryStream(bytes));
            return bm;
        }

        /// <summary>
        /// Returns null when there is no TimeTrackLogic, which leaves the data source empty. Users
        /// with the `OnlyIsDataBool` role get only their own movements; everyone else gets
        /// movements by user id from one year ago up to now.
        /// </summary>
        private DataTable GetTable(int nrMovs)
        {
            if (TimeTrackLogic != null)
            {
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    return TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsTelework(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString(),nrMovs);
                }                
                
                return TimeTrackLogic.Logic.DbMethods.GetLastMovimentsTelework(nrMovs, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), DateTime.Now.AddYears(-1), DateTime.Now);
            }
            
            return null;
        }
    }
}
