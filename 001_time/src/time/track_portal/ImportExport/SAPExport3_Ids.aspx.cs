/*
 * For each employee ticked in the selection tree, asks the SAP helper for an ID table and merges
 * the returned rows into one session-held DataTable shown in the grid. Because the table lives in
 * session, Page_Load rebinds it on every postback or callback, so the grid keeps its rows between
 * requests. The create button writes that table to a text file in a new folder under Downloads and
 * opens it in a new window, so Consult has to run first.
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
    public partial class SAPExportIds : BasePageExtended
    {
        private SAP sap;

        /// <summary>
        /// Rows merged by the last Consult, kept in session under this key so that later requests,
        /// including the create click, read the same table; the checks below treat null as nothing
        /// stored yet.
        /// </summary>
        public DataTable _finalresult32
        {
            get { return GetSessionValue<DataTable>("_finalresult32"); }
            set { SetSessionValue("_finalresult32", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Validate page access
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
            {
                // When access validation fails, the rest of the load is skipped and the SAP helper
                // is not created for this request.
                return;
            }

            loadLanguageResources();

            // Built on every request before any button handler runs, since postback events fire
            // after Page_Load.
            sap = new SAP(TimeTrackLogic.Logic);

            if (IsCallback || IsPostBack)
            {
                if (_finalresult32 != null)
                {
                    ASPxGridView1.DataSource = _finalresult32;
                    ASPxGridView1.DataBind();
                }
            }
            else
                LoadInitialData();
        }

        private void loadLanguageResources()
        {
            // Set common fields
            UpdateBreadcrumbText(Resx.ImportExport);
            SetActiveMenuItems("ParentImportExport");

            // Localize controls
            this.PageHeaderLabel.Text = Resx.SAPExportIds;            
            ASPxLabel2.Text = Resx.Employees + ":";            
            this.ButtonImport.Text = Resx.Consult;
            this.ButtonCreate.Text = Resx.CreateFile;

            ConfigureGridResources(ASPxGridView1);
        }

        private void LoadInitialData()
        {

        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Clearing keeps the columns but empties the table, so doSomething copies the first
            // non-empty result over it and stale rows from an earlier Consult are not mixed in.
            if (_finalresult32 != null)
                _finalresult32.Rows.Clear();

            loadData();

            ASPxGridView1.DataSource = _finalresult32;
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

            result = this.sap.getIDs(idEmployee);
            
            if (result != null && result.Rows.Count > 0)
            {
                // The first non-empty result fixes the column layout. Example: two employees
                // returning 2 and 3 rows give a copy of the 2 rows, then 3 appended, for 5 in all.
                if (this._finalresult32 == null || this._finalresult32.Rows.Count == 0)
                {
                    this._finalresult32 = result.Copy();
                }
                else
                {
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        // ItemArray adds values by position, so later results must share the first
                        // one's column order.
                        this._finalresult32.Rows.Add(result.Rows[i].ItemArray);
                    }
                }
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult32 == null || _finalresult32.Rows.Count == 0)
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

                // A fresh GUID folder in "N" form (32 hex digits, no hyphens) per export keeps the
                // fixed file name from clashing between exports.
                string folder = Guid.NewGuid().ToString("N");
                string path = basePath + @"Downloads\" + folder + @"\";
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    // A failed folder creation is only logged, and the method still goes on to
                    // write the file.
                    Log.Error("", ex);
                }

                string file = "9_IDs.txt";
                sap.generateFileIDs(path + file, _finalresult32);

                System.IO.FileInfo fInfo = new System.IO.FileInfo(path + file);
                // The new window opens only if the file is on disk; its URL mirrors the folder and
                // file name under the portal base URL.
                if (fInfo.Exists)
                {
                    string downloadPath = TimeTrackLogic.PortalUrl + "Downloads/" + folder + "/" + fInfo.Name;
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
