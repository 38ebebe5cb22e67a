/*
 * Lets a user consult extra hours, absences and vacations for selected employees over a date
 * range, then write them into an uploaded TOConline Excel template. The upload handler stores the
 * workbook's name and path. Import reads the workbook's "items" sheet to create or update reasons.
 * Consult rebuilds the shared dtTOConline table one employee at a time through doSomething and
 * calcVacationsDaysToExport. Export copies the template and appends the table rows whose values
 * match its lookup sheets. Import and export both need an upload first, export writes whatever the
 * last consult left in the table, and values keep a decimal comma until they are written to the
 * workbook.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using OfficeOpenXml;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using static time.track.utils.Shared;
using Shared = time.track.logic.Shared;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// Every handler shares dtTOConline and the uploaded-file name and path, so these must keep
    /// their values between the upload, consult, import and export requests.
    /// </summary>
    public class IntegrationTOConlineExport : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected DevExpress.Web.ASPxImage PageHeaderImage;
        protected DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected DevExpress.Web.ASPxButton ASPxButtonHideConsult;
        protected DevExpress.Web.ASPxButton ButtonImport;
        protected DevExpress.Web.ASPxButton ASPxButtonConsult;
        protected DevExpress.Web.ASPxButton ASPxButtonExport;
        protected DevExpress.Web.ASPxLabel ASPxLabel2;
        /// <summary>
        /// Its selected nodes decide which employees a consult covers.
        /// </summary>
        protected SelectionTree SelectionTree;
        protected DevExpress.Web.ASPxLabel ASPxLabel5;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxUploadControl UploadControl;
        protected DevExpress.Web.ASPxLabel ASPxLabelFile;
        protected DevExpress.Web.ASPxTextBox ASPxTextBoxFile;
        protected DevExpress.Web.ASPxLabel ASPxLabel3;
        /// <summary>
        /// The selected value decides what doSomething consults: "0" means everything, "1" extra
        /// hours, "2" absences and "3" vacations.
        /// </summary>
        protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
        /// <summary>
        /// When checked, each vacation day is exported in day units ("1" or "0,5") instead of
        /// hours.
        /// </summary>
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxVacationsOnDays;
        protected DevExpress.Web.ASPxGridView ASPxGridView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Access is granted on cloud installs or when the licence enables the export module;
            // otherwise the method returns before any control or state is touched.
            if (!ValidateUserAccess(module: TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true)) return;

            loadLanguageResources();

            // Only the first plain request sets up state: it clears the stored upload name and
            // path and creates an empty table. Later postbacks and callbacks keep all of these.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("TOConline");
                UpdateTempPath();
                fullPathTocExport = "";
                filenameTocExport = "";


                // These column names must match the keys written while consulting and read by
                // BuildExcelFile. All values are strings except the auto-numbered grid key "id".
                dtTOConline = new DataTable();
                dtTOConline.Columns.Add("id", typeof(int)).AutoIncrement = true;
                dtTOConline.Columns.Add("number", typeof(string));
                dtTOConline.Columns.Add("code", typeof(string));
                dtTOConline.Columns.Add("value", typeof(string));
                dtTOConline.Columns.Add("unit", typeof(string));
                dtTOConline.Columns.Add("year", typeof(string));
                dtTOConline.Columns.Add("month", typeof(string));
                dtTOConline.Columns.Add("yearRef", typeof(string));
                dtTOConline.Columns.Add("monthRef", typeof(string));
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the rows left by the last
                // consult so they stay visible; while the table is null, nothing is bound.
                if (dtTOConline != null)
                {
                    ASPxGridView1.KeyFieldName = "id";
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtTOConline;
                    ASPxGridView1.DataBind();
                }
            }

        }

        /// <summary>
        /// Runs on every request, so the breadcrumb, the active menu items and the header text are
        /// set again after each postback.
        /// </summary>
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.ImportExport, "TOConline");
            SetActiveMenuItems("ParentImportExport", "TOConlineExport");
            PageHeaderLabel.Text = "TOConline";
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Import needs an uploaded workbook, and only UploadControl_FileUploadComplete sets
            // fullPathTocExport.
            if (string.IsNullOrEmpty(fullPathTocExport))
            {
                ShowAlertBox(Resx.PleaseSelectTheDestinationFile, "Error");
                return;
            }
            try
            {
                // Opens the uploaded workbook to sync reasons. Each "items" row whose column B is
                // "h" or "d" creates or updates the reason with that code. The package is never
                // saved, so the file is only read.
                var fileInfo = new System.IO.FileInfo(fullPathTocExport);
                // EPPlus requires the license context before a package is created.
                // EPPlus 4 has no licence context to set: ExcelPackage.LicenseContext = LicenseContext.Commercial;
                using (OfficeOpenXml.ExcelPackage ep = new OfficeOpenXml.ExcelPackage(fileInfo))
                {
                    foreach (OfficeOpenXml.ExcelWorksheet ws in ep.Workbook.Worksheets)
                    {
                        if (ws.Name == "items")
                        {
                            // Rows are read from row 1 down to the first empty cell in column A. A
                            // row with an empty column B throws, and the catch then ends the whole
                            // import with the error alert, after earlier rows have already been
                            // written to the database.
                            for (int i = 1; ws.Cells[i, 1].Value != null; i++)
                            {
                                string type = ws.Cells[i, 2].Value.ToString();
                                if (type == "h" || type == "d")
                                {
                                    // Column A holds "code - name", so "FJ - Justified" splits
                                    // into code "FJ" and name "Justified". A value with no dash is
                                    // skipped, and only the text between the first and second dash
                                    // becomes the name.
                                    string[] codeReason = ws.Cells[i, 1].Value.ToString().Split('-');
                                    if (codeReason.Length > 1)
                                    {
                                        string codeReasonValue = codeReason[1].Trim();
                                        string codeValue = codeReason[0].Trim();
                                        // Type "d" marks a reason exported in days; type "h" marks
                                        // one exported in hours.
                                        bool exportInDays = type == "d";
                                        var reason = TimeTrackLogic.Logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.Code == codeValue);
                                        // A new code is saved to the database and added to both
                                        // in-memory reason lists, so the current session can use
                                        // it without reloading them.
                                        if (reason == null)
                                        {
                                            reason = new ReasonDto()
                                            {
                                                Name = codeReasonValue,
                                                Code = codeValue,
                                                ExportedInDays = exportInDays,
                                            };
                                            TimeTrackLogic.Logic.Database.AddReasonDto(reason);
                                            TimeTrackLogic.Logic.AuxiliarTables.Reasons.Add(reason);
                                            TimeTrackLogic.Logic.EmployeeDetails.ReasonList.Add(reason);
                                        }
                                        else
                                        {
                                            // An existing reason is written back only when its
                                            // name or its day flag differs, so importing the same
                                            // file again changes nothing.
                                            if (reason.Name != codeReasonValue || reason.ExportedInDays != exportInDays)
                                            {
                                                reason.Name = codeReasonValue;
                                                reason.ExportedInDays = exportInDays;
                                                TimeTrackLogic.Logic.Database.UpdateReasonDto(reason);
                                                if (TimeTrackLogic.Logic.EmployeeDetails.ReasonList.FirstOrDefault(r => r.IdReasons == reason.IdReasons) != null)
                                                {
                                                    SharedUtils.DeepClone(reason);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Success is shown even when the workbook has no "items" sheet or no row
                // qualifies.
                ShowAlertBox(Resx.ProcessImportCompleted, "Success");
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
                ShowAlertBox($"{Resx.ErrorProcessingInformation}", "Error");
            }
        }

        /// <summary>
        /// Checks the period and the employee selection, rebuilds dtTOConline from scratch and
        /// rebinds the grid.
        /// </summary>
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // An end date before the start date is rejected; equal dates consult a single day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            if (SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                return;
            }
            // Rows from the previous consult are removed so the grid and the export show only the
            // current selection.
            dtTOConline.Rows.Clear();

            loadData();

            if (dtTOConline.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info");
            }
            // The grid is bound even when the table is empty, which clears the previous rows from
            // view.
            ASPxGridView1.DataSource = dtTOConline;
            ASPxGridView1.DataBind();
        }

        private void loadData()
        {
            // Each selected employee is consulted in turn, and their rows are appended to
            // dtTOConline in selection order.
            var lResults = SelectionTree.GetSelectedNodesReport();
            foreach (var item in lResults)
            {
                doSomething(item.IdEmployees.ToString());
            }
        }

        /// <summary>
        /// Appends one employee's TOConline rows to dtTOConline for the sections chosen in
        /// ASPxRadioButtonList1. Each section has its own try block, so an error in one section is
        /// logged and the others still run. Rows added before the error stay in the table.
        /// </summary>
        private void doSomething(string idEmployee)
        {
            bool hours = false;
            DataTable res;
            DataTable resFaltas;

            //HORAS EXTRAS
            try
            {
                // Value "0" sets hours, which in this method means "all sections", not only extra
                // hours.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    hours = true;
                }

                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || hours == true)
                {
                    // The upper bound is the last second of the end date. For example, an end date
                    // of 31 March gives 31 March 23:59:59, so that whole day is included.
                    res = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (res != null && res.Rows.Count > 0)
                    {
                        //Minimo de horas a exportar
                        int minHoursToExport = 0;
                        try
                        {
                            // Reads the employee's minExtraHoursToExport parameter. If several
                            // rows carry that name, the last readable one wins. A conversion error
                            // is logged and keeps the value read so far, which is 0 when none was
                            // read.
                            var resParams = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (resParams != null && resParams.Rows.Count > 0)
                            {
                                for (int i = 0; i < resParams.Rows.Count; i++)
                                {
                                    if (resParams.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minHoursToExport = Convert.ToInt32(resParams.Rows[i]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Shared.Log.Error("", ex);
                        }

                        for (var i = 0; i < res.Rows.Count; i++)
                        {
                            // The HR employee number replaces the internal number unless it is
                            // empty or "0"; absences and vacations use the same rule.
                            var emplNumber = res.Rows[i]["number"].ToString();
                            if (res.Rows[i]["rhEmployeeNumber"].ToString() != "" && res.Rows[i]["rhEmployeeNumber"].ToString() != "0")
                            {
                                emplNumber = res.Rows[i]["rhEmployeeNumber"].ToString();
                            }

                            DateTime resDate = Convert.ToDateTime(res.Rows[i]["date"]); // Date of the extra hour

                            // Checks if the day is already consulted
                            DataTable resConsultado = TimeTrackLogic.Logic.DbMethods.GetWorkResume(resDate.Date, resDate.Date.AddDays(1).AddSeconds(-1), idEmployee);
                            // Only days whose first work-resume row has extraHoursAproved set are
                            // exported; any other day adds no row.
                            if (resConsultado != null && resConsultado.Rows.Count > 0 && Convert.ToBoolean(resConsultado.Rows[0]["extraHoursAproved"]))
                            {
                                var quantity = res.Rows[i]["quantity"].ToString();
                                // The minimum is subtracted from each day's quantity. With a
                                // minimum of 2, 3.5 hours exports "1.50" (formatted with the
                                // current culture), while 1.5 or 2 hours exports nothing. If the
                                // quantity cannot be read as a number, the error is logged and the
                                // raw quantity is kept.
                                if (minHoursToExport > 0)
                                {
                                    try
                                    {
                                        double extraHours = SharedUtils.GetDouble(res.Rows[i]["quantity"]);
                                        if (minHoursToExport > extraHours)
                                        {
                                            continue;
                                        }
                                        double newExtraHours = extraHours - minHoursToExport;
                                        if (newExtraHours > 0)
                                        {
                                            quantity = string.Format("{0:0.00}", newExtraHours);
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error("", ex);
                                    }
                                }
                                // add line
                                dtTOConline.Rows.Add();
                                // The string columns convert the numbers assigned to them. year
                                // and month record when the export was made; yearRef and monthRef
                                // record the month the extra hours belong to.
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["number"] = emplNumber;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["code"] = res.Rows[i]["code"];
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = quantity;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = "h";
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["year"] = DateTime.Now.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["month"] = DateTime.Now.Month;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["yearRef"] = resDate.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["monthRef"] = resDate.Month;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Primavera Soft", ex);
            }

            // ABSENCES
            try
            {
                // Absences are added for option "2" or for "all". The schedule dictionary spans
                // from the day before the start date to the end of the day after the end date, so
                // each absence start date in the range can be looked up.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || hours == true)
                {
                    //Buscar atrasos, faltas, ...

                    Dictionary<DateTime, ScheduleDto> dScheduleDays = Core.GetSchedulesDictionary(Guid.Parse(idEmployee), ASPxDateEdit1.Date.Date.AddDays(-1), SharedUtils.GetEndDay(ASPxDateEdit2.Date.AddDays(1)));

                    resFaltas = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (resFaltas != null && resFaltas.Rows.Count > 0)
                    {
                        if (resFaltas != null && resFaltas.Rows.Count > 0)
                        {
                            for (int i = 0; i < resFaltas.Rows.Count; i++)
                            {
                                var emplNumber = resFaltas.Rows[i]["number"].ToString();
                                if (resFaltas.Rows[i]["rhEmployeeNumber"].ToString() != "" && resFaltas.Rows[i]["rhEmployeeNumber"].ToString() != "0")
                                {
                                    emplNumber = resFaltas.Rows[i]["rhEmployeeNumber"].ToString();
                                }
                                DateTime resDate = Convert.ToDateTime(resFaltas.Rows[i]["startDate"]);

                                dtTOConline.Rows.Add();
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["number"] = emplNumber;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["code"] = resFaltas.Rows[i]["codeReason"];

                                // The absence length comes from the hours and minutes columns; for
                                // example, 3 hours and 30 minutes gives 3.5 hours, rounded to two
                                // decimals.
                                TimeSpan TimeDiff = new TimeSpan(Convert.ToInt32(resFaltas.Rows[i]["hours"]), Convert.ToInt32(resFaltas.Rows[i]["minutes"]), 0);


                                double value = TimeDiff.TotalHours;
                                value = Math.Round(value, 2);
                                var unity = "h";
                                // For reasons exported in days, the value is one day, or a
                                // fraction of the scheduled minimum work hours when the start date
                                // has a schedule. For example, 4 hours against an 8:00 minimum
                                // gives 0.5, and exactly 8:00 gives 1. Without a schedule, the day
                                // counts as 1 whatever its length.
                                if (Convert.ToBoolean(resFaltas.Rows[i]["exportedInDays"]) == true)
                                {
                                    unity = "d";
                                    value = 1;

                                    DateTime startDate = Convert.ToDateTime(resFaltas.Rows[i]["startDate"]);

                                    if (dScheduleDays.ContainsKey(startDate.Date) && dScheduleDays[startDate.Date].EmployeeHasSchedule)
                                    {
                                        var schedule = dScheduleDays[startDate.Date];
                                        DateTime minWorkHours = schedule.MinWorkHours;

                                        if (minWorkHours.Hour == TimeDiff.Hours && minWorkHours.Minute == TimeDiff.Minutes)
                                            value = 1;
                                        else
                                        {
                                            TimeSpan diffSchedule = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);
                                            value = TimeDiff.TotalHours / diffSchedule.TotalHours;
                                            value = Math.Round(value, 2);
                                        }
                                    }
                                }
                                // The decimal point becomes a comma for the grid; BuildExcelFile
                                // turns commas back into points when it writes the cells.
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = (value).ToString().Replace('.', ',');
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = unity;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["year"] = DateTime.Now.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["month"] = DateTime.Now.Month;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["yearRef"] = resDate.Year;
                                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["monthRef"] = resDate.Month;
                            }
                        }
                    }
                    resFaltas = null;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }

            //VACATIONS
            try
            {
                // Vacations are added for option "3" or for "all". Each vacation is clipped to the
                // consulted range and then expanded day by day.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || hours == true)
                {
                    resFaltas = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                    if (resFaltas != null && resFaltas.Rows.Count > 0)
                    {
                        for (int i = 0; i < resFaltas.Rows.Count; i++)
                        {
                            var emplNumber = resFaltas.Rows[i]["number"].ToString();
                            if (resFaltas.Rows[i]["rhEmployeeNumber"].ToString() != "" && resFaltas.Rows[i]["rhEmployeeNumber"].ToString() != "0")
                            {
                                emplNumber = resFaltas.Rows[i]["rhEmployeeNumber"].ToString();
                            }
                            DateTime startVacationsDate = Convert.ToDateTime(resFaltas.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(resFaltas.Rows[i]["endDate"]);
                            int numberDays = Convert.ToInt32(resFaltas.Rows[i]["numberDays"]);

                            // A vacation starting inside the range is expanded from its own start.
                            // One that ends inside the range but starts earlier is moved forward
                            // to the range start. One that begins before and ends after the whole
                            // range is also moved to the range start. For example, with the range
                            // 10–20 May and a vacation of 5–12 May, rows are made for 10–12 May.
                            if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                calcVacationsDaysToExport(emplNumber, idEmployee, startVacationsDate, endVacationsDate, resFaltas, i);
                            }
                            else if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                // Stepping by whole days keeps the vacation's time of day while
                                // moving its date to the first consulted day.
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                {
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }
                                calcVacationsDaysToExport(emplNumber, idEmployee, startVacationsDate, endVacationsDate, resFaltas, i);
                            }
                            else if (ASPxDateEdit1.Date.Date > startVacationsDate.Date && ASPxDateEdit1.Date.Date < endVacationsDate.Date)
                            {
                                // Reached only when the range start lies strictly inside the
                                // vacation; the inner check also requires the range end to fall
                                // strictly inside it.
                                if (ASPxDateEdit2.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date > startVacationsDate.Date)
                                {
                                    while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                    {
                                        startVacationsDate = startVacationsDate.AddDays(1);
                                    }
                                    calcVacationsDaysToExport(emplNumber, idEmployee, startVacationsDate, endVacationsDate, resFaltas, i);
                                }
                            }
                        }
                    }
                    resFaltas = null;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }
        }

        /// <summary>
        /// Adds one row per scheduled day of a vacation, from startVacationsDate up to whichever
        /// comes first, endVacationsDate or the consulted end date. resF and i point to the source
        /// row and are read only for numberDays in day mode.
        /// </summary>
        private void calcVacationsDaysToExport(string emplNumber, string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            // The schedule window runs from the day before the start to the end of the day after
            // the end date. When VacationsWithoutSchedule is set, the dictionary is empty, so the
            // loop below skips every day and adds no rows.
            var dScheduleDays = !ParametersDto.VacationsWithoutSchedule ? Core.GetSchedulesDictionary(Guid.Parse(idEmployee), startVacationsDate.Date.AddDays(-1), SharedUtils.GetEndDay(endVacationsDate.AddDays(1))) : new Dictionary<DateTime, ScheduleDto>();

            // Bounds are compared by date only, so a time of day on the vacation end does not drop
            // its last day.
            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date && startVacationsDate.Date <= endVacationsDate.Date)
            {
                DateTime time = new DateTime(2001, 1, 1, 8, 0, 0);

                // Days with no dictionary entry, or where the employee has no schedule, produce no
                // row.
                if (!dScheduleDays.ContainsKey(startVacationsDate.Date) || !dScheduleDays[startVacationsDate.Date].EmployeeHasSchedule)
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                dtTOConline.Rows.Add();
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["number"] = emplNumber;
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["code"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;

                // The value starts at 8 hours, the length of the fixed 08:00 time set above.
                TimeSpan first = new TimeSpan(time.Hour, time.Minute, time.Second);
                double value = first.TotalHours;

                if (startVacationsDate == endVacationsDate && startVacationsDate.Hour > 0)
                {
                    TimeSpan ts = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                    first = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second) - ts;
                    value = first.TotalHours;
                }
                value = Math.Round(value, 2);
                // A rounded value of zero falls back to 8 hours.
                if(value == 0)
                {
                    value = 8;
                }

                // In day mode, a half-day vacation (numberDays 0.5, written with a point or a
                // comma) exports "0,5" for each day, and any other count exports "1".
                if (ASPxCheckBoxVacationsOnDays.Checked)
                {
                    
                    if (resF.Rows[i]["numberDays"].ToString().Replace('.', ',') == "0,5")
                    {
                        dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = "0,5";
                    }
                    else
                    {
                        dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = "1";
                    }
                    dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = "d";
                }
                else
                {
                    dtTOConline.Rows[dtTOConline.Rows.Count - 1]["value"] = value.ToString().Replace('.', ',');
                    dtTOConline.Rows[dtTOConline.Rows.Count - 1]["unit"] = "h";
                }
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["year"] = DateTime.Now.Year;
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["month"] = DateTime.Now.Month;
                // yearRef and monthRef follow each expanded day, so a vacation that crosses into a
                // new month yields rows for both months.
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["yearRef"] = startVacationsDate.Year;
                dtTOConline.Rows[dtTOConline.Rows.Count - 1]["monthRef"] = startVacationsDate.Month;

                startVacationsDate = startVacationsDate.AddDays(1);
            }

        }

        protected void ASPxButtonExport_Click(object sender, EventArgs e)
        {
            // Export needs the uploaded template; without it, no file is built.
            if (string.IsNullOrEmpty(fullPathTocExport))
            {
                ShowAlertBox(Resx.PleaseSelectTheDestinationFile, "Error");
                return;
            }
            BuildExcelFile();
        }

        /// <summary>
        /// Fills a copy of the uploaded template with the consulted rows and opens the copy for
        /// download. The workbook's items, employees, years and months sheets supply the exact
        /// labels to write, and a row without a match in every list is left out without notice.
        /// </summary>
        private void BuildExcelFile()
        {
            try
            {
                var randomUrl = Utils.RandomString(8);
                //Copy file to downloads path
                string saveDestinationFilePath = Path.Combine(TimeTrackLogic.DownloadsPath, randomUrl, filenameTocExport);
                // The random 8-character folder keeps copies with the same file name apart and
                // becomes part of the download URL.
                Utils.EnsureDirectoryExists(saveDestinationFilePath);
                // The uploaded file is left as it is; only this copy is edited and saved.
                File.Copy(fullPathTocExport, saveDestinationFilePath);
                FileInfo fi = new FileInfo(saveDestinationFilePath);
                // EPPlus 4 has no licence context to set: ExcelPackage.LicenseContext = LicenseContext.Commercial;
                using (OfficeOpenXml.ExcelPackage ep = new OfficeOpenXml.ExcelPackage(fi))
                {
                    ExcelWorkbook workbook = ep.Workbook;
                    List<string> employeesList = new List<string>();
                    List<string> itemsList = new List<string>();
                    List<string> yearsList = new List<string>();
                    List<string> monthsList = new List<string>();

                    //Get "Items" from config
                    foreach (ExcelWorksheet ws in workbook.Worksheets)
                    {
                        if (ws.Name == "items")
                        {
                            // Each lookup sheet is read from column A, starting at row 1, down to
                            // its first empty cell.
                            for (int i = 1; ws.Cells[i, 1].Value != null; i++)
                            {
                                itemsList.Add(ws.Cells[i, 1].Value.ToString());
                            }
                        }
                        else if (ws.Name == "employees")
                        {
                            for (int i = 1; ws.Cells[i, 1].Value != null; i++)
                            {
                                employeesList.Add(ws.Cells[i, 1].Value.ToString());
                            }
                        }
                        else if (ws.Name == "years")
                        {
                            for (int i = 1; ws.Cells[i, 1].Value != null; i++)
                            {
                                yearsList.Add(ws.Cells[i, 1].Value.ToString());
                            }
                        }
                        else if (ws.Name == "months")
                        {
                            for (int i = 1; ws.Cells[i, 1].Value != null; i++)
                            {
                                monthsList.Add(ws.Cells[i, 1].Value.ToString());
                            }
                        }
                    }

                    //Set First excel sheet
                    ExcelWorksheet worksheet = workbook.Worksheets.FirstOrDefault();
                    int iRow = 5; //5ª ExcelRow
                    // Each table row goes to the next row from row 5 whose column A is empty, so
                    // lines already in the template are kept.
                    for (int i = 0; i < dtTOConline.Rows.Count; i++)
                    {
                        while (worksheet.Cells[iRow, 1].Value != null)
                        {
                            iRow++;
                        }

                        // Lookups match by prefix. Number "12" matches "12 - ..." but not "123 -
                        // ...", because of the " -" suffix. Years take the first entry starting
                        // with the year text, and months the first entry starting with the name
                        // from Utils.GetMonthFromInt. The current-month check lowercases the list
                        // entry; the reference-month check does not. If GetMonthFromInt returns
                        // null, the empty prefix matches the first month entry.
                        string employeeFounded = employeesList.Find(x => x.StartsWith($"{dtTOConline.Rows[i]["number"]} -"));
                        string itemFounded = itemsList.Find(x => x.StartsWith($"{dtTOConline.Rows[i]["code"]} -"));
                        string anoInicioFounded = yearsList.Find(x => x.StartsWith($"{dtTOConline.Rows[i]["year"]}"));
                        string anoRefFounded = yearsList.Find(x => x.StartsWith($"{dtTOConline.Rows[i]["yearRef"]}"));
                        string mesInicioFounded = monthsList.Find(x => x.ToLower().StartsWith(Utils.GetMonthFromInt(Convert.ToInt32(dtTOConline.Rows[i]["month"])) ?? ""));
                        string mesRefFounded = monthsList.Find(x => x.StartsWith(Utils.GetMonthFromInt(Convert.ToInt32(dtTOConline.Rows[i]["monthRef"])) ?? ""));
                        
                        // A row is written only when all six lookups succeed; otherwise it is
                        // skipped and the next table row can take the same sheet row.
                        if (employeeFounded != null && itemFounded != null && anoInicioFounded != null && anoRefFounded != null &&
                            mesInicioFounded != null && mesRefFounded != null)
                        {
                            worksheet.Cells[iRow, 1].Value = employeeFounded;
                            worksheet.Cells[iRow, 2].Value = itemFounded;
                            // Commas kept in the table become points, and the value is written as
                            // text.
                            worksheet.Cells[iRow, 3].Value = dtTOConline.Rows[i]["value"].ToString().Replace(",", ".");
                            worksheet.Cells[iRow, 4].Value = dtTOConline.Rows[i]["unit"].ToString();
                            worksheet.Cells[iRow, 5].Value = anoInicioFounded;
                            worksheet.Cells[iRow, 6].Value = mesInicioFounded;
                            // Column 7 takes the reference month and column 8 the reference year,
                            // the reverse of the order used in columns 5 and 6.
                            worksheet.Cells[iRow, 7].Value = mesRefFounded;
                            worksheet.Cells[iRow, 8].Value = anoRefFounded;
                            iRow++;
                        }
                    }

                    ep.Save();
                }

                // The URL joins the downloads URL, the random folder and the file name. It is
                // JavaScript-encoded before it goes into the window.open script that runs when the
                // response loads.
                if (fi.Exists)
                {
                    var finalUrl = TimeTrackLogic.DownloadsUrl + randomUrl + "/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow",
                    $"window.open('{HttpUtility.JavaScriptStringEncode(finalUrl)}','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged: the user gets no alert and no window opens.
                Shared.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Saves the upload into tempPath under its bare file name, since Path.GetFileName drops
        /// any client directory parts, and records the name and full path used later by import and
        /// export.
        /// </summary>
        protected void UploadControl_FileUploadComplete(object sender, DevExpress.Web.FileUploadCompleteEventArgs e)
        {
            filenameTocExport = Path.GetFileName(e.UploadedFile.FileName);
            fullPathTocExport = tempPath + "\\" + filenameTocExport;
            e.UploadedFile.SaveAs(fullPathTocExport);
        }

        /// <summary>
        /// Enables the import button and shows the stored file name, which stays empty until an
        /// upload has set it.
        /// </summary>
        protected void ASPxButtonHideConsult_Click(object sender, EventArgs e)
        {
            ButtonImport.Enabled = true;
            ASPxTextBoxFile.Text = filenameTocExport;
        }
    }
}
