/*
 * Imports reasons from an Excel sheet in steps that share state across requests. The upload
 * handler saves the file to the temporary folder and keeps its path in session. The consult button
 * reads the first sheet into dtExcel and shows it in a grid with one generic column per sheet
 * column. The import button then walks dtExcel from row 1 and creates or updates reasons by code,
 * both in the database and in the in-memory lists. The template button downloads an empty sheet
 * whose header row matches the column order the import reads.
 */
using DevExpress.Web;
using ExcelDataReader;
using System;
using System.Data;
using System.IO;
using System.Linq;
using time.track.utils;
using logic = time.track.logic;
using Core = time.track.logic.Core;

namespace time.track_portal.ImportExport
{
    public partial class IntegrationExcelReasons : BasePageExtended
    {
        #region Properties
        /// <summary>
        /// Kept in session because upload, consult and import each run in a separate request, and
        /// the later steps must find the file saved by the first.
        /// </summary>
        public string IntegrationExcelReasonsFileName
        {
            get { return GetSessionValue<string>("IntegrationExcelReasonsFileName"); }
            set { SetSessionValue("IntegrationExcelReasonsFileName", value); }
        }
        #endregion
        #region Init
     
        protected void Page_Load(object sender, EventArgs e)
        {
            // The page is allowed in the cloud. Otherwise it needs the licence's export module. A
            // null logic object or licence counts as no access, and the method then stops before
            // building the page.
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() ?? false ? true : TimeTrackLogic?.fLicence?.ModuleExportation ?? false))
                return;

            loadLanguageResources();

            // The audit entry and temp path setup run only on the first GET. Postbacks and
            // callbacks instead rebind the sheet already read into dtExcel, so the grid keeps
            // showing it between requests.
            if (!IsCallback && !IsPostBack)
            {
                string s = String.Format(logic.Shared.Rm_GetString("ViewPage", "PT"), "Microsoft excel");
                string t = String.Format(logic.Shared.Rm_GetString("ViewPage", "EN"), "Microsoft excel");
                string u = String.Format(logic.Shared.Rm_GetString("ViewPage", "FR"), "Microsoft excel");
                string v = String.Format(logic.Shared.Rm_GetString("ViewPage", "ES"), "Microsoft excel");

                TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", s, t, u, v,
                            TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

                UpdateTempPath();
            }
            else
            {
                if (dtExcel != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel;
                    ASPxGridView1.DataBind();
                }
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(logic.Resources.Localization.Resx.ImportExport, "Excel");
            SetActiveMenuItems("ParentImportExport", "IntegrationExcelReasons");

            PageHeaderLabel.Text = "Excel";
            ButtonImport.Text = logic.Resources.Localization.Resx.Import;
        }
        #endregion
        #region Events
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // More than one row is needed because row 0 is the header. For example, a sheet with a
            // header and two reasons has 3 rows, and rows 1 and 2 are imported. A header-only
            // sheet gets the error alert instead.
            if (dtExcel != null && dtExcel.Rows.Count > 1)
            {
                try
                {
                    Shared.Log.Debug("Proccess excel file");

                    // Row 0 is the template's header. Every later row is taken as a reason, keyed
                    // by the text in column 0. Empty cells come through as empty strings.
                    for (int i = 1; i < dtExcel.Rows.Count; i++)
                    {
                        string code = dtExcel.Rows[i][0].ToString();
                        string name = dtExcel.Rows[i][1].ToString();
                        string description = dtExcel.Rows[i][2].ToString();
                        string abbreviation = dtExcel.Rows[i][3].ToString();

                        // Matching is an exact string compare on the code in the cached list.
                        // Because new reasons are added to that list below, a code repeated later
                        // in the same sheet finds the earlier row's reason and overwrites it, so
                        // the last occurrence wins.
                        var reason = TimeTrackLogic.Logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.Code == code);
                        if (reason == null)
                        {
                            reason = new logic.Dtos.ReasonDto
                            {
                                Name = name,
                                Code = code,
                                Description = description,
                                Abbreviation = abbreviation
                            };
                            // The reason is saved to the database first and then added to both
                            // in-memory lists, so later rows and the rest of the session see it
                            // without a reload.
                            TimeTrackLogic.Logic.Database.AddReasonDto(reason);
                            TimeTrackLogic.Logic.AuxiliarTables.Reasons.Add(reason);
                            TimeTrackLogic.Logic.EmployeeDetails.ReasonList.Add(reason);
                        }
                        else if (reason.Name != name || reason.Code != code || reason.Description != description || reason.Abbreviation != abbreviation)
                        {
                            reason.Name = name;
                            reason.Code = code;
                            reason.Description = description;
                            reason.Abbreviation = abbreviation;
                            TimeTrackLogic.Logic.Database.UpdateReasonDto(reason);


                            if (TimeTrackLogic.Logic.EmployeeDetails.ReasonList.FirstOrDefault(r => r.IdReasons == reason.IdReasons) != null) {
                                reason.DeepClone();
                            }
                                
                        }
                    }

                    ShowAlertBox(logic.Resources.Localization.Resx.ProcessImportCompleted, "Success", "");

                }
                catch (Exception ex)
                {
                    Shared.Log.Error("Error import movements from excel", ex);
                    ShowAlertBox(logic.Resources.Localization.Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
                }
            }
            else
            {
                ShowAlertBox(logic.Resources.Localization.Resx.NoUsersToImportPlease, "Error", "");
                return;
            }
        }
        protected void UploadFile(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds a sheet with only the four header columns, in the order the import reads them:
        /// code, name, description, abbreviation.
        /// </summary>
        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                //Set datatable columns
                DataTable dt = new DataTable();
                dt.Columns.Add("Código", typeof(string));
                dt.Columns.Add("Nome", typeof(string));
                dt.Columns.Add("Descrição", typeof(string));
                dt.Columns.Add("Abreviatura", typeof(string));

                //Download file
                DownloadExcelFile(logic.Resources.Localization.Resx.ExcelFile, dt);

            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }
        }
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            try
            {
                // The import button is enabled before the file is checked, so it is enabled even
                // when no sheet ends up loaded.
                ButtonImport.Enabled = true;
                Shared.Log.Debug("Process file: " + IntegrationExcelReasonsFileName);
                // A plain substring test, which accepts both .xls and .xlsx. Any other name does
                // nothing, with no message.
                if (IntegrationExcelReasonsFileName.Contains(".xls"))
                {
                    // ExcelDataReader detects the workbook format from the stream.
                    using (var stream = File.Open(IntegrationExcelReasonsFileName, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // AsDataSet is called without a header option, so the header stays as
                            // row 0 and the columns are named Column0, Column1 and so on. The
                            // grid's FieldName values below depend on that naming.
                            var result = reader.AsDataSet();
                            if (result.Tables.Count > 0)
                            {
                                // Only the first worksheet is used. Any other sheets are ignored.
                                dtExcel = result.Tables[0];

                                // The grid columns are rebuilt each time, so they match the column
                                // count of the sheet just read.
                                ASPxGridView1.Columns.Clear();
                                for (int i = 0; i < dtExcel.Columns.Count; i++)
                                {
                                    GridViewDataColumn col = new GridViewDataColumn()
                                    {
                                        Caption = "Coluna " + i.ToString(),
                                        FieldName = "Column" + i.ToString(),
                                        Visible = true
                                    };
                                    ASPxGridView1.Columns.Add(col);
                                }

                                ASPxGridView1.Visible = true;
                                ASPxGridView1.DataSource = dtExcel;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error open: " + ex.Message, ex);
            }
        }
        protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            // Path.GetFileName drops any client-side folders, so the file always lands directly in
            // tempPath. A later upload with the same name replaces the earlier file's path in
            // session.
            IntegrationExcelReasonsFileName = tempPath + @"\" + Path.GetFileName(e.UploadedFile.FileName);
            e.UploadedFile.SaveAs(IntegrationExcelReasonsFileName);
        }
        #endregion
    }
}
