/*
 * Exports SAP movement records for the selected employees over a chosen date range. The date
 * editors start from the user's saved filter dates. Consult checks the range, clears the
 * session-held table and fetches each employee's rows, which are merged into that table and bound
 * to the grid. Page_Load rebinds the table on each postback or callback. The create button writes
 * the table to a text file in a new folder under Downloads and opens it in the browser.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Models;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class SAPExportMoviments : BasePageExtended
    {
        private SAP sap;

        /// <summary>
        /// Session-held result table shared by Consult, the postback rebind and file creation; null
        /// means no rows have been stored yet in this session.
        /// </summary>
        public DataTable _finalresult31
        {
            get { return GetSessionValue<DataTable>("_finalresult31"); }
            set { SetSessionValue("_finalresult31", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Validate page access
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
            {
                // Failing the access check skips all further setup, leaving the SAP helper
                // unassigned.
                return;
            }

            loadLanguageResources();

            sap = new SAP(TimeTrackLogic.Logic);

            if (IsCallback || IsPostBack)
            {
                if (_finalresult31!= null)
                {
                    ASPxGridView1.DataSource = _finalresult31;
                    ASPxGridView1.DataBind();
                }
            }
            else
            {
                LoadInitialData();

                // Initial range comes from the logged-in user's stored filter dates, set only on
                // the first GET so later postbacks keep what the user picked.
                this.ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                this.ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            }
        }

        private void loadLanguageResources()
        {
            // Set common fields
            UpdateBreadcrumbText(Resx.ImportExport);
            SetActiveMenuItems("ParentImportExport");

            // Localize controls
            this.PageHeaderLabel.Text = Resx.SAPExportMoviments;
            ASPxLabel2.Text = Resx.Employees + ":";
            this.ASPxLabel5.Text = Resx.StartDate + ":";
            this.ASPxLabel1.Text = Resx.EndDate + ":";
            this.ButtonImport.Text = Resx.Consult;
            this.ButtonCreate.Text = Resx.CreateFile;

            ConfigureGridResources(ASPxGridView1);
        }

        private void LoadInitialData()
        {

        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Compares full date-time values, so equal start and end pass; only an end earlier
            // than the start is rejected.
            if (this.ASPxDateEdit2.Date < this.ASPxDateEdit1.Date)
            {
                this.ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // Emptying rather than replacing the table keeps its schema; the next merge then sees
            // zero rows and takes a copy of the first result.
            if (_finalresult31 != null)
                _finalresult31.Rows.Clear();

            loadData();

            ASPxGridView1.DataSource = _finalresult31;
            ASPxGridView1.DataBind();
        }

        private void loadData()
        {
            List<EmployeeReportDto> selected = this.SelectionTree.GetSelectedNodesReport();

            foreach (EmployeeReportDto employee in selected)
            {
                doSomething(employee.IdEmployees.ToString());
            }
        }

        private void doSomething(string idEmployee)
        {
            DateTime startDate, endDate;
            DataTable result;

            // The start is cut to 00:00:00 and the end pushed to 23:59:59 of their days, whatever
            // time the editors hold. Example: a start picked at 14:30 becomes 00:00:00 that day,
            // and an end on the same day becomes 23:59:59, so a one-day range covers the whole
            // day.
            startDate = new DateTime(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month, ASPxDateEdit1.Date.Day, 0, 0, 0);
            endDate = new DateTime(ASPxDateEdit2.Date.Year, ASPxDateEdit2.Date.Month, ASPxDateEdit2.Date.Day, 23, 59, 59);
            result = this.sap.getMoviments(idEmployee, startDate, endDate);
            if (result != null && result.Rows.Count > 0)
            {
                // Employees with no rows add nothing; the first non-empty result is copied whole,
                // and the rest are appended row by row.
                if (this._finalresult31 == null || this._finalresult31.Rows.Count == 0)
                {
                    this._finalresult31 = result.Copy();
                }
                else
                {
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        // Values go in by position, so each result must match the first one's
                        // column order.
                        this._finalresult31.Rows.Add(result.Rows[i].ItemArray);
                    }
                }
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult31 == null || _finalresult31.Rows.Count == 0)
            {
                this.ShowAlertBox(Resx.TheTableHasNoData, "Error");
                return;
            }

            this.BuildConfFile1();
        }

        private void BuildConfFile1()
        {
            try
            {
                string basePath = Server.MapPath("~");
                if (!basePath.EndsWith(@"\"))
                    basePath += @"\";

                // Each export gets its own GUID-named folder, so the fixed file name never
                // overwrites an earlier download.
                string folder = Guid.NewGuid().ToString("N");
                string path = basePath + @"Downloads\" + folder + @"\";
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    // Folder-creation errors are logged and execution continues to the write.
                    Log.Error("", ex);
                }

                string file = "8_marcacoes.txt";
                sap.generateFileMoviments(path + file, _finalresult31);

                System.IO.FileInfo fInfo = new System.IO.FileInfo(path + file);
                if (fInfo.Exists)
                {
                    string downloadPath = TimeTrackLogic.PortalUrl + "Downloads/" + folder + "/" + fInfo.Name;
                    // Registered startup script opens the download URL in a new tab once the
                    // response reaches the browser.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadPath + "','_blank');", true);
                }

                ShowAlertBox(Resx.FileCreatedSuccess, "Success");
            }
            catch (Exception ex)
            {
                Log.Error("Error exporting absences to SAP!", ex);
                ShowAlertBox(Resx.ErrorCreatingFile+"!", "Error");
            }
        }
    }
}
