/*
 * Exports SAP presence rows for the selected employees over a day range. The date editors start
 * from the user's saved filter dates. Consult rejects a reversed range, empties the session-held
 * table and merges every employee's result into it for the grid. Page_Load rebinds that table on
 * each postback or callback, and the create button writes it to a text file in a new folder under
 * Downloads, then opens the file in a new tab.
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
    public partial class SAPExportPresences : BasePageExtended
    {
        private SAP sap;

        /// <summary>
        /// Session-held table built by Consult and read by the rebind and the file export; the
        /// checks treat null as no rows stored yet.
        /// </summary>
        public DataTable _finalresult27
        {
            get { return GetSessionValue<DataTable>("_finalresult27"); }
            set { SetSessionValue("_finalresult27", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Validate page access
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
            {
                // If access validation fails, setup stops here and the SAP helper is not created.
                return;
            }

            loadLanguageResources();

            sap = new SAP(TimeTrackLogic.Logic);

            if (IsCallback || IsPostBack)
            {
                if (_finalresult27 != null)
                {
                    ASPxGridView1.DataSource = _finalresult27;
                    ASPxGridView1.DataBind();
                }
            }
            else
            {
                LoadInitialData();

                // Editors start from the user's saved filter dates, set only on the first GET so
                // that postbacks keep the chosen range.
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
            this.PageHeaderLabel.Text = Resx.SAPExportPresences;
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
            // Compares date and time; an end equal to the start is accepted.
            if (this.ASPxDateEdit2.Date < this.ASPxDateEdit1.Date)
            {
                this.ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // Emptying the table keeps its schema, so the first result with rows is copied in
            // fresh instead of being appended to old data.
            if (_finalresult27 != null)
                _finalresult27.Rows.Clear();

            loadData();

            ASPxGridView1.DataSource = _finalresult27;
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
            DataTable result;

            // The range becomes whole days: the start is taken at midnight, and the end is moved
            // to the next midnight minus one second. Example: an end picked at 09:15 becomes
            // 23:59:59 of that same day.
            result = this.sap.getPresences(idEmployee, this.ASPxDateEdit1.Date.Date, this.ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            if (result != null && result.Rows.Count > 0)
            {
                // The first non-empty result is copied and defines the columns; each later one is
                // appended, and empty or null results are skipped.
                if (this._finalresult27 == null || this._finalresult27.Rows.Count == 0)
                {
                    this._finalresult27 = result.Copy();
                }
                else
                {
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        // ItemArray inserts values by position, so each result must have the same
                        // column order as the first.
                        this._finalresult27.Rows.Add(result.Rows[i].ItemArray);
                    }
                }
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // Nothing is written unless a Consult has stored at least one row.
            if (_finalresult27 == null || _finalresult27.Rows.Count == 0)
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

                // A GUID folder per export keeps the fixed file name from colliding between
                // downloads.
                string folder = Guid.NewGuid().ToString("N");
                string path = basePath + @"Downloads\" + folder + @"\";
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    // A failed directory creation is logged and the write is still attempted.
                    Log.Error("", ex);
                }

                string file = "4_presencas.txt";
                sap.generateFilePresences(path + file, _finalresult27);

                System.IO.FileInfo fInfo = new System.IO.FileInfo(path + file);
                if (fInfo.Exists)
                {
                    string downloadPath = TimeTrackLogic.PortalUrl + "Downloads/" + folder + "/" + fInfo.Name;
                    // Opens the file in a new browser tab after the response, and only when it
                    // exists; the URL mirrors the folder under the portal base URL.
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
