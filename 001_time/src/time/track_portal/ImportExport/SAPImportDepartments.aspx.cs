/*
 * Imports departments from an uploaded SAP text file in two steps. On the first GET a temporary
 * folder with a random name is created. Choosing a file fires UploadFile, which saves it there,
 * parses it into a session-held table and shows that table in the grid. Import then sends the
 * table to the SAP helper, reports how many departments were synchronized and refreshes employee
 * and department data.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Models;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class SAPImportDepartments : BasePageExtended
    {
        private SAP sap;

        /// <summary>
        /// Parsed departments from the last upload, kept in session so the Import click and
        /// postback rebinds see them; set back to null when parsing fails.
        /// </summary>
        public DataTable dtExcel13
        {
            get { return GetSessionValue<DataTable>("dtExcel13"); }
            set { SetSessionValue("dtExcel13", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Validate page access
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
            {
                return;
            }

            // The file input's change event calls the client-side UploadFile function, so picking
            // a file starts the upload without a separate click.
            FileUploadDocument.Attributes.Add("onchange", "UploadFile(this)");

            loadLanguageResources();

            sap = new SAP(TimeTrackLogic.Logic);

            if (IsCallback || IsPostBack)
            {
                if (dtExcel13 != null)
                {
                    this.ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel13;
                    ASPxGridView1.DataBind();
                }
            }
            else
            {
                LoadInitialData();

                string basePath = Server.MapPath("~");
                if (!basePath.EndsWith(@"\"))
                    basePath += @"\";

                // Eight random characters give each first page load its own folder under temp;
                // tempPath is assigned only on the initial GET.
                tempPath = basePath + "temp\\" + Utils.RandomString(8);
                try
                {
                    System.IO.Directory.CreateDirectory(tempPath);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }

        }

        private void loadLanguageResources()
        {
            // Set common fields
            UpdateBreadcrumbText(Resx.ImportExport);
            SetActiveMenuItems("ParentImportExport");

            // Localize controls
            this.PageHeaderLabel.Text = Resx.SAPImportDepartments;
            this.ButtonUploadDocument.Text = Resx.Load;
            this.ButtonImport.Text = Resx.Import;

            ConfigureGridResources(ASPxGridView1);
        }

        private void LoadInitialData()
        {

        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtExcel13 != null)
                {
                    // Returning here also skips the refresh at the end of the method, while a null
                    // table falls through to it with no alert.
                    if (dtExcel13.Rows.Count == 0)
                    {
                        this.ShowAlertBox(Resx.ThereAreNoSyncDepartmentsUseTheUpdateButton, "Error");
                        return;
                    }

                    // Returns the number of departments synchronized, which the success alert
                    // shows.
                    int val = sap.importDataTableDepartments(dtExcel13);

                    this.ShowAlertBox(Resx.Synchronized + " " + val.ToString() + "!", "Success");
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error import scales from SAP!", ex);
                this.ShowAlertBox(Resx.ErrorImportingFile, "Error");
            }

            // Runs after both success and caught errors, but not after the empty-table return
            // above.
            RefreshEmployeesDepartmentsData(false, true);
        }

        protected void UploadFile(object sender, EventArgs e)
        {
            string filename = Utils.RandomString(8) + ".txt";
            // Each upload is saved under a new random .txt name in the temp folder, so repeated
            // uploads do not overwrite one another.
            string savePath = tempPath + @"\" + filename;

            FileUploadDocument.SaveAs(savePath);

            Label1.Visible = true;
            // Import is enabled before parsing; the catch below turns it off again if the file
            // cannot be read.
            ButtonImport.Enabled = true;
            try
            {
                // If parsing throws, the error is logged and shown, and any table from an earlier
                // upload is cleared.
                this.dtExcel13 = sap.importFileDepartments(savePath);

                ASPxGridView1.DataSource = dtExcel13;
                ASPxGridView1.DataBind();
            }
            catch (Exception ex) 
            {
                Log.Error("Error import employees from SAP: " + ex.Message, ex);
                this.dtExcel13 = null;
                ASPxGridView1.Visible = false;
                ButtonImport.Enabled = false;
                this.ShowAlertBox(Resx.ErrorImportingFile, "Error");
            }
        }
    }
}
