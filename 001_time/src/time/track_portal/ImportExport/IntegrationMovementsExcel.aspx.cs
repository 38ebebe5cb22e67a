/*
 * Imports time movements from an Excel sheet through the same upload, consult and import steps
 * used for reasons, sharing the file path in session and the sheet in dtExcel. Each row gives a
 * task code, an employee number, a date and an entry state. The import validates these in that
 * nesting order: number, employee, date, locked day, task, movement type. It then adds one
 * movement per valid row. Every failing row is recorded by its index in one of six lists, and
 * after the loop the lists are turned into a summary of alerts. The template button downloads a
 * header-only sheet in the same column order.
 */
using DevExpress.Web;
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using time.track.utils;
using logic = time.track.logic;
using Core = time.track.logic.Core;

namespace time.track_portal.ImportExport
{
    public partial class IntegrationMovementsExcel: BasePageExtended
    {
        #region Properties
        /// <summary>
        /// Session-held so the consult click can open the file saved by an earlier upload request.
        /// </summary>
        public string IntegrationMovementsExcelFileName
        {
            get { return GetSessionValue<string>("IntegrationMovementsExcelFileName"); }
            set { SetSessionValue("IntegrationMovementsExcelFileName", value); }
        }

        #endregion
        #region Init
        protected void Page_Load(object sender, EventArgs e)
        {
            // Access is granted in the cloud. Otherwise it depends on the licence's export module,
            // and a null logic object or licence means no access.
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() ?? false ? true : TimeTrackLogic?.fLicence?.ModuleExportation ?? false))
                return;

            loadLanguageResources();

            // Audit, combo loading and temp path setup happen only on the first GET. Later
            // requests just rebind the sheet already held in dtExcel.
            if (!IsCallback && !IsPostBack)
            {
                string s = String.Format(logic.Shared.Rm_GetString("ViewPage", "PT"), "Microsoft excel");
                string t = String.Format(logic.Shared.Rm_GetString("ViewPage", "EN"), "Microsoft excel");
                string u = String.Format(logic.Shared.Rm_GetString("ViewPage", "FR"), "Microsoft excel");
                string v = String.Format(logic.Shared.Rm_GetString("ViewPage", "ES"), "Microsoft excel");

                TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", s, t, u, v,
                            TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

                LoadData();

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
            SetActiveMenuItems("ParentImportExport", "MicrosoftExcelMovements");

            PageHeaderLabel.Text = "Excel";
            ASPxLabelMonth.Text = logic.Resources.Localization.Resx.Month + ":";
            ASPxLabelYear.Text = logic.Resources.Localization.Resx.Year + ":";
            ButtonImport.Text = logic.Resources.Localization.Resx.Import;
        }
        private void LoadData()
        {
            //Load month
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // Assumes Months is in calendar order. For example, in March Month is 3, so index 2 is
            // selected.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

            //Load year
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // Always selects the eleventh entry of Years, whatever the current year is.
            ASPxComboBoxYear.SelectedIndex = 10;
        }
        #endregion
        #region Events
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // At least two rows are required, since the first row is normally the template header.
            if (dtExcel != null && dtExcel.Rows.Count > 1)
            {
                try
                {
                    Shared.Log.Debug("Proccess excel file");

                    List<int> nonValidNumbers = new List<int>();
                    List<int> employeesNotFound = new List<int>();
                    List<int> taskNotFound = new List<int>();
                    List<int> datesNotValid = new List<int>();
                    List<int> entryStateNotFound = new List<int>();
                    List<int> movementsWithError = new List<int>();
                    // Unlike the reasons import, this starts at row 0. A header row is still
                    // skipped, because its employee number does not parse and the else branch
                    // ignores index 0.
                    for (int i = 0; i < dtExcel.Rows.Count; i++)
                    {
                        int employeeNumber;

                        // Column 1 is the employee number, column 0 the task code, column 2 the
                        // date, and column 3 the entry state.
                        if (int.TryParse(dtExcel.Rows[i][1].ToString(), out employeeNumber))
                        {
                            var employee = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(employeeNumber);
                            if (employee != null && employee.Rows.Count > 0)
                            {
                                string taskNumber = dtExcel.Rows[i][0].ToString();
                                string date = dtExcel.Rows[i][2].ToString();
                                string entrySate = dtExcel.Rows[i][3].ToString();

                                DateTime movementDate;

                                // DateTime.TryParse uses the server's current culture, so the text
                                // in column 2 must match that culture's date format.
                                if (DateTime.TryParse(date, out movementDate))
                                {

                                    var idEmployee = employee.Rows[0]["idEmployees"].ToString();

                                    //Validate if day is Locked
                                    if (Database.CheckIfDayIsLocked(Guid.Parse(idEmployee), movementDate)
                                        || (idEmployee == TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString() && Database.CheckIfDayIsLockedToEmployees(Guid.Parse(idEmployee), movementDate)))
                                    {
                                        // A locked row raises one warning alert per row and goes
                                        // into none of the six lists. A sheet whose only problems
                                        // are locked days still ends with the success alert.
                                        ShowAlertBox(logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                                        continue;
                                    }

                                    DataTable taskInfo = TimeTrackLogic.Logic.DbMethods.getTaskManagementByCode(taskNumber);
                                    // Codes "0" to "10" are accepted as built-in tasks without
                                    // needing a task record. Any other code must exist in task
                                    // management.
                                    if (taskNumber == "0" || taskNumber == "1" || taskNumber == "2" || taskNumber == "3" || taskNumber == "4" 
                                        || taskNumber == "5" || taskNumber == "6" || taskNumber == "7" || taskNumber == "8" || taskNumber == "9" || taskNumber == "10" || (taskInfo != null && taskInfo.Rows.Count > 0))
                                    {
                                        string movementTypeId = "";
                                        // Built-in codes map entry states 0 to 3 to four movement
                                        // types. Other tasks accept only states 0 and 1. For
                                        // example, task "7" with state "2" gets the third built-in
                                        // type, while task "123" with state "2" gets an empty id
                                        // and is listed under invalid movement type.
                                        if (taskNumber == "0" || taskNumber == "1" || taskNumber == "2" || taskNumber == "3" || taskNumber == "4"
                                        || taskNumber == "5" || taskNumber == "6" || taskNumber == "7" || taskNumber == "8" || taskNumber == "9" || taskNumber == "10")
                                        {
                                            movementTypeId = entrySate == "0" ? "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" : entrySate == "1" ? "15fdeb65-f005-4af2-bce3-b65007b2044a" : entrySate == "2" ? "e1129b5a-e175-4e50-8a4c-01a4f89d5a53" : entrySate == "3" ? "0570cc01-35b1-4060-a64b-dc047fcb5276" : "";
                                        }
                                        else
                                        {
                                            movementTypeId = entrySate == "0" ? "84d060d0-e5a8-45f9-b867-5f3553d9418c" : entrySate == "1" ? "414bd01e-d4f4-4873-a2f2-30b748b36440" : "";
                                        }
                                        if (movementTypeId != "")
                                        {
                                            // The movement is recorded as a manual employee entry.
                                            // It carries a fixed note, the importing user's id and
                                            // the task code.
                                            var result = Core.AddMovementDto(movementDate, Guid.Parse(employee.Rows[0]["idEmployees"].ToString()), time.track.utils.Enums.MovementSource.EmployeeManual, Guid.Parse(movementTypeId), null,
                                                "", false, true, "Importação de movimento através do excel de tarefas", EmployeeDetails.User.IdUsers, taskNumber);
                                            // A movement that already exists is not counted as an
                                            // error, so importing the same sheet twice does not
                                            // flag its rows.
                                            if (!result.Success && result.ErrorType != time.track.utils.Enums.ErrorType.MovementAlreadyExist)
                                            {
                                                Shared.Log.Debug(string.Format("Error add movement, row: {0}", i));
                                                movementsWithError.Add(i);
                                            }
                                        }
                                        else
                                        {
                                            Shared.Log.Debug(string.Format("Movement type with code {0}, not found, row: {1}", entrySate, i));
                                            entryStateNotFound.Add(i);
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug(string.Format("Task with code {0}, not found, row: {1}", taskNumber, i));
                                        taskNotFound.Add(i);
                                    }
                                        
                                }
                                else
                                {
                                    Shared.Log.Debug(string.Format("Cannot parse date {0}, row: {1}", date, i));
                                    datesNotValid.Add(i);
                                }
                            }
                            else
                            {
                                Shared.Log.Debug(string.Format("Employee with number {0}, not found, row: {1}", employeeNumber, i));
                                employeesNotFound.Add(i);
                            }
                        }
                        else
                        {
                            //The first line of excel can be the description, so it is not necessary to log error on that case
                            if (i != 0)
                            {
                                Shared.Log.Debug(string.Format("Number of employee not valid: {0}, row: {1}", dtExcel.Rows[i][1], i));
                                nonValidNumbers.Add(i);
                            }
                        }
                    }

                    // Success is reported only when all six lists are empty. Otherwise an info
                    // alert comes first, followed by one error alert for each non-empty list.
                    if(nonValidNumbers.Count == 0
                        && employeesNotFound.Count == 0
                        && taskNotFound.Count == 0
                        && datesNotValid.Count == 0
                        && entryStateNotFound.Count == 0
                        && movementsWithError.Count == 0)
                    {
                        ShowAlertBox(logic.Resources.Localization.Resx.ProcessImportCompleted, "Success", "");
                    }
                    else
                    {
                        ShowAlertBox("Processo concluído, no entanto foram encontrados os seguintes erros", "Info", "");

                        if (nonValidNumbers.Count > 0)
                        {
                            ShowAlertBox("Linhas com número inválido: " + string.Join(", ", nonValidNumbers), "Error", "");
                        }
                        if (employeesNotFound.Count > 0)
                        {
                            ShowAlertBox("Linhas com funcionário não encontrado: " + string.Join(", ", employeesNotFound), "Error", "");
                        }
                        if (taskNotFound.Count > 0)
                        {
                            ShowAlertBox("Linhas com tarefa não encontrada: " + string.Join(", ", taskNotFound), "Error", "");
                        }
                        if (datesNotValid.Count > 0)
                        {
                            ShowAlertBox("Linhas com data inválida " + string.Join(", ", datesNotValid), "Error", "");
                        }
                        if (entryStateNotFound.Count > 0)
                        {
                            ShowAlertBox("Linhas com tipo de movimento inválido: " + string.Join(", ", entryStateNotFound), "Error", "");
                        }
                        if (movementsWithError.Count > 0)
                        {
                            ShowAlertBox("Linhas com erro ao adicionar movimento: " + string.Join(", ", movementsWithError), "Error", "");
                        }
                    }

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

        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                //Set datatable columns
                DataTable dt = new DataTable();
                // Column order must match the indices read by the import: task code, employee
                // number, date and time, then entry or exit state.
                dt.Columns.Add("Código da tarefa", typeof(int));
                dt.Columns.Add("Nº Funcionário", typeof(string));
                dt.Columns.Add("Data - Hora", typeof(string));
                dt.Columns.Add("Entrada/Saída", typeof(string));

                //Download file
                DownloadExcelFile(logic.Resources.Localization.Resx.ExcelFile, dt);

            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }
        }
        protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            // Only the file name is kept from the client path. The file is saved directly in
            // tempPath, replacing any file of the same name.
            IntegrationMovementsExcelFileName = tempPath + @"\" + Path.GetFileName(e.UploadedFile.FileName);
            e.UploadedFile.SaveAs(IntegrationMovementsExcelFileName);
        }
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            try
            {
                // Enabled before any check, so the import button turns on even if the file cannot
                // be read.
                ButtonImport.Enabled = true;
                Shared.Log.Debug("Process file: " + IntegrationMovementsExcelFileName);
                // The substring test accepts .xls and .xlsx. Any other file is silently ignored.
                if (IntegrationMovementsExcelFileName.Contains(".xls"))
                {
                    using (var stream = File.Open(IntegrationMovementsExcelFileName, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // Without a header option the first row stays as data and the columns
                            // are named Column0, Column1 and so on. The FieldName values below
                            // rely on those names.
                            var result = reader.AsDataSet();
                            if (result.Tables.Count > 0)
                            {
                                // Only the first worksheet is loaded, and it stays in dtExcel for
                                // the import click.
                                dtExcel = result.Tables[0];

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
        #endregion
    }
}
