/*
 * Lets a user create an absence for one or more employees, or edit an existing one, from date,
 * time, reason, comment and attached document fields. Page_Load checks access and sets labels on
 * every request. On the first request it binds the reason list, preselects one employee and either
 * loads the stored absence or defaults the dates. ButtonAdd_Click treats an idAbsencesTreatment of
 * "-1" as a new absence and any other value as an edit. For each selected employee it builds the
 * time range, rejects overlaps with absences and vacations, checks the reason's quota and calls
 * ProcessAbsencesToDB, then turns the returned codes into alerts.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

public partial class PanelAddAbsences : BasePageExtended
{
    #region Events
    /// <summary>
    /// Runs on every request, including postbacks and callbacks; only the block guarded by
    /// IsCallback/IsPostBack is limited to the first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A failed access check ends the whole load, so not even the labels are localized.
            if (!ValidateUserAccess())
                return;

            // Labels are reset on every request, so they always follow the current resource
            // culture.
            loadLanguageResources();

            // Adds a client-side handler to the file input, so choosing a file calls the browser
            // function UploadFileDocument with the input element.
            FileUploadDocument.Attributes["onchange"] = "UploadFileDocument(this)";

            // Controls keep their state across postbacks, so initial values are set only once;
            // setting them again would overwrite the user's edits.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Absences");
                LoadInitData();
                UpdateTempPath();

                // Guid.Parse throws if idEmployeesAux is not a GUID; the catch below then logs the
                // error and the rest of the first-load setup is skipped.
                EmployeeDto employeeDto = Logic.AuxiliarTables.Employees.FirstOrDefault(r => r.IdEmployees == Guid.Parse(idEmployeesAux));
                if (employeeDto != null)
                    SelectionTree.SetCustomSelection(new List<TreeDto>() { new TreeDto() { Id = employeeDto.IdEmployees, Name = employeeDto.Name } });

                // null or "-1" means there is no stored absence, so the form starts empty.
                if (idAbsencesTreatment != "-1" && idAbsencesTreatment != null)
                {
                    BindDetails(idAbsencesTreatment);
                }
                else
                {
                    // Both editors get the same date, so a new entry defaults to a single-day
                    // range.
                    ASPxDateEdit1.Date = dateEmployeeEdit;
                    ASPxDateEdit2.Date = dateEmployeeEdit;
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and not rethrown, so the page still renders with whatever was
            // set before the failure.
            Shared.Log.Error(ex.Message, ex);
        }
    }

    /// <summary>
    /// Each character is drawn on its own from the 36 uppercase letters and digits, so length 6
    /// gives six such characters, with repeats possible.
    /// </summary>
    public static string RandomString(int length)
    {
        Random random = new Random();
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        return new string(Enumerable.Repeat(chars, length)
          .Select(s => s[random.Next(s.Length)]).ToArray());
    }
    #endregion

    #region Methods
    /// <summary>
    /// Fills the reason combo with the reasons from Logic.EmployeeDetails; the text shows Name and
    /// the value is the IdReasons key, which ButtonAdd_Click later parses as a Guid.
    /// </summary>
    private void LoadInitData()
    {
        ASPxComboBoxMotivo.DataSource = Logic.EmployeeDetails.ReasonList;
        ASPxComboBoxMotivo.TextField = "Name";
        ASPxComboBoxMotivo.ValueField = "IdReasons";

        ASPxComboBoxMotivo.DataBind();
        // Selecting the first entry gives the combo a value before the user picks a reason.
        ASPxComboBoxMotivo.SelectedIndex = 0;
    }

    /// <summary>
    /// idProfile is the absence id passed from Page_Load. The date editors and the time editors are
    /// filled from the same start and end strings, so each string supplies both the day and the
    /// time of day.
    /// </summary>
    private void BindDetails(string idProfile)
    {
        ASPxDateEdit1.Date = Convert.ToDateTime(startDateAbsences);
        ASPxDateEdit2.Date = Convert.ToDateTime(endDateAbsences);
        ASPxTimeEditStartHour.DateTime = Convert.ToDateTime(startDateAbsences);
        ASPxTimeEditEndHour.DateTime = Convert.ToDateTime(endDateAbsences);
        ASPxTextBoxDescription.Text = comments;
        ASPxComboBoxMotivo.Value = idReasons;

        // Only the first row's justificationName is used. If the read throws, fileName keeps its
        // previous value.
        DataTable dataTable = Logic.DbMethods.getJustificationNameFromDatabase(idProfile);
        if (dataTable != null && dataTable.Rows.Count > 0)
        {
            try
            {
                fileName = dataTable.Rows[0]["justificationName"].ToString();
            }
            catch 
            {
            }
        }

        // The text box holds only a stored file name here, whereas an upload puts a full server
        // path in the same box.
        ASPxTextBoxDocFile.Text = fileName;
    }

    /// <summary>
    /// The asterisk on the employees label marks it as the required field.
    /// </summary>
    private void loadLanguageResources()
    {
        ASPxLabelEmployees.Text = "*" + Resx.Employees + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;

        ASPxLabelDateStart.Text = Resx.StartDate + ":";
        ASPxLabelDateEnd.Text = Resx.EndDate + ":";
        ASPxLabelReason.Text = Resx.Reason + ":";
        ASPxLabelDescription.Text = Resx.Description + ":";
        ASPxCheckBoxDaysFollow.Text = Resx.AllDays;
        ASPxLabelFilePath.Text = Resx.AttachDocument + ":";
    }
    #endregion

    #region Button Events
    /// <summary>
    /// Both branches use the same steps for each selected employee: build the range, check
    /// overlaps, check vacations, check quota, check approval, save and report. Any validation
    /// failure returns at once, so later employees are not processed while earlier ones stay saved.
    /// </summary>
    protected void ButtonAdd_Click(object sender, System.EventArgs e)
    {
        // Stored in the reason field because the edit branch compares it with the reason already
        // saved on the absence.
        reason = ASPxComboBoxMotivo.Value.ToString();

        // The date editor gives the day and the time editor gives only its time of day; day 10
        // with 08:30 gives day 10 at 08:30.
        DateTime dateIn = ASPxDateEdit1.Date.Date.Add(ASPxTimeEditStartHour.DateTime.TimeOfDay);
        DateTime dateEnd = ASPxDateEdit2.Date.Date.Add(ASPxTimeEditEndHour.DateTime.TimeOfDay);
        // Only the exact string "-1" takes the create path; every other value, null included,
        // takes the edit path.
        if (idAbsencesTreatment == "-1")
        {
            bool isApproved = false;
            bool returnLowAndEmptyDays = false;
            DateTime paramAux = new DateTime(dateIn.Year, dateIn.Month, dateIn.Day, 0, 0, 0);
            DataTable dataTableEmp = new DataTable();
            dataTableEmp.Columns.Add("idEmp", typeof(string));
            dataTableEmp.Columns.Add("numberEmp", typeof(int));

            // One row per employee selected in the tree, holding the id as text and the employee
            // number used in alert messages.
            foreach (EmployeeReportDto item in SelectionTree.GetSelectedNodesReport())
                dataTableEmp.Rows.Add(item.IdEmployees.ToString(), item.Number);

            // The create path sets this to true; the edit path passes the field to
            // ProcessAbsencesToDB without setting it.
            CreateAbscence = true;
            bool isEditable = true;
            string comment = ASPxTextBoxDescription.Text;
            string docFileParent = ASPxTextBoxDocFile.Text;
            try
            {
                if (dataTableEmp != null)
                {
                    // Each employee is checked and saved before the next one is read.
                    for (int index = 0; index < dataTableEmp.Rows.Count; index++)
                    {
                        DataTable errors = null;
                        string idEmpX = dataTableEmp.Rows[index]["idEmp"].ToString();
                        string numberEmp = dataTableEmp.Rows[index]["numberEmp"].ToString();

                        // Recomputed for each employee because the previous iteration may have
                        // replaced the range with that employee's schedule bounds.
                        dateIn = ASPxDateEdit1.Date.Date.Add(ASPxTimeEditStartHour.DateTime.TimeOfDay);
                        dateEnd = ASPxDateEdit2.Date.Date.Add(ASPxTimeEditEndHour.DateTime.TimeOfDay);
                        // A same-day range from 00:00 to 23:59 means a whole day. It is narrowed
                        // to the employee's scheduled start and end for that day, and left as
                        // entered when the employee has no schedule.
                        if (dateIn.Date == dateEnd.Date && dateIn.Hour == 0 && dateIn.Minute == 0 && dateEnd.Hour == 23 && dateEnd.Minute == 59)
                        {
                            ScheduleDto scheduleEmployee = Core.GetScheduleFromDate(idEmpX, dateIn);
                            if (scheduleEmployee != null)
                            {
                                dateIn = scheduleEmployee.StartOfDay;
                                dateEnd = scheduleEmployee.EndOfDay;
                            }
                        }

                        //verificar se a absence ja foi submetida para o periodo selecionado
                        #region verificar se a ausencia ja foi submetida para o periodo selecionado
                        if (Logic.Core.IsEmployeeOnAbsenceForDate(idEmpX, dateIn, out errors, dateIn, dateEnd, isEditable))
                        {
                            // Rows whose idAbsences equals idAbsencesTreatment are skipped. In
                            // create mode that value is "-1", so any overlapping absence triggers
                            // the warning.
                            for (int i = 0; i < errors.Rows.Count; i++)
                                if (errors.Rows[i]["idAbsences"].ToString() != idAbsencesTreatment)
                                {
                                    ShowAlertBox(Resx.AlreadyThereIsAnAbsenceInThisPeriodOfTimeForTheEmployeeNumber + " " + numberEmp + "!", "Warning", "");
                                    return;
                                }
                        }
                        #endregion

                        //Verifica se o empregado já tem férias nesse período
                        if (alreadyExistsVacations(idEmpX, dateIn, dateEnd))
                        {
                            // The warning names the employee number so the user can tell which
                            // selected employee blocked the batch.
                            ShowAlertBox(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + numberEmp + "!", "Warning", "");
                            return;
                        }

                        //verificar se a absence ultrapassa a contingencia no periodo para o tipo selecionado
                        bool isEditableApprovedAbsence = false;
                        // An empty string means the reason's quota allows the range; any other
                        // string is a message shown as is before stopping.
                        string checkReasonsContingent = Logic.Core.CheckReasonsContingent(idEmpX, numberEmp, reason, dateIn, dateEnd, returnLowAndEmptyDays, isApproved, isEditableApprovedAbsence, string.Empty);
                        if (checkReasonsContingent != "")
                        {
                            ShowAlertBox(checkReasonsContingent, "Info", "");
                            return;
                        }

                        // The call's result is not stored, so the local isApproved passed to
                        // ProcessAbsencesToDB below stays false.
                        if (!Logic.EmployeeDetails.User.AdminApprovalBool)
                            Logic.Core.CheckApprovedOrNot("absences", idAbsencesTreatment, Logic.EmployeeDetails.Employee.IdEmployees.ToString(), idEmpX, Logic.EmployeeDetails.User.AutomaticApproval, isApproved);

                        Guid idAbsences;
                        // "-1" does not parse, so a new absence is saved with Guid.Empty as its
                        // id.
                        if (!Guid.TryParse(idAbsencesTreatment, out idAbsences)) idAbsences = Guid.Empty;
                        List<Guid> docConflicts = null;
                        // Guid.Parse throws on a malformed employee or reason id, which the outer
                        // catch logs. The returned list carries status codes, and docConflicts
                        // receives ids reported for the attached document.
                        ArrayList arrList = Logic.Core.ProcessAbsencesToDB(Guid.Parse(idEmpX), dateIn, dateEnd, Guid.Parse(reason), comment, isApproved, CreateAbscence, idAbsences, returnLowAndEmptyDays, docFileParent, true, true, out docConflicts);

                        // An empty list means nothing was saved, which the message relates to the
                        // employee having no hours set for those days.
                        if (arrList.Count == 0)
                            ShowAlertBox(Resx.AbsencesWereNotAddedToTheEmployeeWithTheNumber + " " + numberEmp + "! " + Resx.ThisMayNotHaveSetHoursForTheSDaySInQuestion, "Warning", "");
                        else
                        {
                            // Codes are checked in a fixed order: -2 to -6 are specific rule
                            // warnings that still move on to the next employee, -1 stops the loop,
                            // 99 means more days than available, and anything else is success.
                            if (arrList.Contains(-2))
                                ShowAlertBox(Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence + " " + numberEmp, "Warning", "");
                            else if (arrList.Contains(-3))
                                ShowAlertBox(Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + numberEmp, "Warning", "");
                            else if (arrList.Contains(-4))
                                ShowAlertBox(Resx.DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio, "Warning", "");
                            else if (arrList.Contains(-5))
                                ShowAlertBox(Resx.SelectedLongerThanAllowedToBeAbleToUseThisAbsenceRatio, "Warning", "");
                            else if (arrList.Contains(-6))
                                ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            else if (!arrList.Contains(-1))
                            {
                                if (arrList.Contains(99))
                                    ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable + " " + numberEmp, "Warning", "");
                                else
                                {
                                    if (docConflicts != null && docConflicts.Count > 0)
                                        ShowAlertBox(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + numberEmp + " " + string.Join(", ", docConflicts) + ", " + Resx.CheckTheDatesWithADMIN, "Success", "");
                                    else
                                        ShowAlertBox(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + numberEmp + " " + Resx.ThereWhereAddedF, "Success", "");
                                }
                            }
                            else
                            {
                                ShowAlertBox(Resx.ErrorOnInsertingAbsenceToTheEmployeeWithTheNumber + " " + numberEmp + "!", "Error", "");
                                // Leaves only the employee loop; the method then ends without
                                // processing the remaining employees.
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged without an alert, so the user gets no message for employees not yet
                // processed.
                Shared.Log.Error("Error: ", ex);
            }
        }
        else
        {
            // Edit path: the same per-employee checks, plus giving back quota when the absence's
            // reason changes.
            bool isEditableApprovedAbsence = false;
            bool isApproved = false;
            bool returnLowAndEmptyDays = false;
            DateTime paramAux = new DateTime(dateIn.Year, dateIn.Month, dateIn.Day, 0, 0, 0);
            DataTable dataTableEmp = new DataTable();
            dataTableEmp.Columns.Add("idEmp", typeof(string));
            dataTableEmp.Columns.Add("numberEmp", typeof(int));

            foreach (EmployeeReportDto item in SelectionTree.GetSelectedNodesReport())
                dataTableEmp.Rows.Add(item.IdEmployees.ToString(), item.Number);

            // The "all days" checkbox controls whether the old reason's quota is given back and is
            // passed to the quota check and to saving.
            bool returnLowAndEmptyDays2 = ASPxCheckBoxDaysFollow.Checked;
            string comment = ASPxTextBoxDescription.Text;
            string docFileParent = ASPxTextBoxDocFile.Text;
            try
            {
                if (dataTableEmp != null)
                {
                    for (int index = 0; index < dataTableEmp.Rows.Count; index++)
                    {
                        string idEmpX = dataTableEmp.Rows[index]["idEmp"].ToString();
                        string numberEmp = dataTableEmp.Rows[index]["numberEmp"].ToString();

                        #region verificar se a ausencia ja foi submetida para o periodo selecionado
                        dateIn = ASPxDateEdit1.Date.Date.Add(ASPxTimeEditStartHour.DateTime.TimeOfDay);
                        dateEnd = ASPxDateEdit2.Date.Date.Add(ASPxTimeEditEndHour.DateTime.TimeOfDay);
                        if (dateIn.Date == dateEnd.Date && dateIn.Hour == 0 && dateIn.Minute == 0 && dateEnd.Hour == 23 && dateEnd.Minute == 59)
                        {
                            ScheduleDto scheduleEmployee = Core.GetScheduleFromDate(idEmpX, dateIn);
                            if (scheduleEmployee != null)
                            {
                                dateIn = scheduleEmployee.StartOfDay;
                                dateEnd = scheduleEmployee.EndOfDay;
                            }
                        }


                        DataTable errors = null;
                        // The other absence found for this same id is ignored, so an edit never
                        // conflicts with itself.
                        if (Logic.Core.IsEmployeeOnAbsenceForDate(idEmpX, dateIn, out errors, dateIn, dateEnd, isEditableApprovedAbsence))
                        {
                            for (int i = 0; i < errors.Rows.Count; i++)
                                if (errors.Rows[i]["idAbsences"].ToString() != idAbsencesTreatment)
                                {
                                    ShowAlertBox(Resx.AlreadyThereIsAnAbsenceInThisPeriodOfTimeForTheEmployeeNumber + " " + numberEmp + "!", "Warning", "");
                                    return;
                                }
                        }
                        #endregion

                        //Verifica se o empregado já tem férias nesse período
                        if (alreadyExistsVacations(idEmpX, dateIn, dateEnd))
                        {
                            ShowAlertBox(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + numberEmp + "!", "Warning", "");
                            return;
                        }

                        bool isAbsenceEditable = false;
                        DataTable contingentValuesBefore = null;
                        try
                        {
                            // Quota is given back only when the checkbox is unchecked and the
                            // stored reason differs from the newly selected one.
                            if (!returnLowAndEmptyDays2)
                            {
                                DataTable getAbsence = Logic.DbMethods.GetAbsence(idAbsencesTreatment);
                                // Rows[0] assumes GetAbsence found the absence; if it throws, the
                                // catch below logs it and isAbsenceEditable stays false.
                                if (getAbsence.Rows[0]["reason"].ToString() != reason)
                                {
                                    isAbsenceEditable = true;
                                    // Snapshots the employee's quota values for the start date
                                    // before deleting, so they can be written back if the new
                                    // reason is rejected.
                                    contingentValuesBefore = Logic.DbMethods.getEmployeeContingentValuesByDate(idEmpX, dateIn);
                                    Logic.Core.DeleteEmployeeContingent(getAbsence.Rows[0]["reason"].ToString(), idEmpX, dateIn, dateEnd, returnLowAndEmptyDays2);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged and processing continues, passing whatever
                            // isAbsenceEditable value was reached.
                            Shared.Log.Error("", ex);
                        }

                        //verificar se a absence ultrapassa a contingencia no periodo para o tipo selecionado
                        string checkReasonsContingent = Logic.Core.CheckReasonsContingent(idEmpX, numberEmp, reason, dateIn, dateEnd, returnLowAndEmptyDays2, isApproved, isAbsenceEditable, idAbsencesTreatment);
                        // Each snapshot row is written back with usedDays when daysOrHours is "1",
                        // otherwise with usedHours.
                        if (checkReasonsContingent != "")
                        {
                            // The absence keeps its old reason, so the quota given back above is used again.
                            if (contingentValuesBefore != null)
                                foreach (DataRow row in contingentValuesBefore.Rows)
                                    Logic.DbMethods.updateEmployeeContingentValues(row["idEmployeesContingentValues"].ToString(), Convert.ToDouble(row[row["daysOrHours"].ToString() == "1" ? "usedDays" : "usedHours"]));
                            ShowAlertBox(checkReasonsContingent, "Info", "");
                            return;
                        }

                        if (!Logic.EmployeeDetails.User.AdminApprovalBool)
                            Logic.Core.CheckApprovedOrNot("absences", idAbsencesTreatment, Logic.EmployeeDetails.Employee.IdEmployees.ToString(), idEmpX, Logic.EmployeeDetails.User.AutomaticApproval, isApproved);

                        Guid idvalid;
                        if (!Guid.TryParse(idAbsencesTreatment, out idvalid)) idvalid = Guid.Empty;
                        List<Guid> docConflicts = null;
                        // idvalid holds the edited absence's id when it parses, so the existing
                        // record is the one passed to ProcessAbsencesToDB.
                        ArrayList arrList = Logic.Core.ProcessAbsencesToDB(Guid.Parse(idEmpX), dateIn, dateEnd, Guid.Parse(reason), comment, isApproved, CreateAbscence, idvalid, returnLowAndEmptyDays2, docFileParent, true, true, out docConflicts);

                        if (arrList.Count == 0)
                            ShowAlertBox(Resx.AbsencesWereNotAddedToTheEmployeeWithTheNumber + " " + numberEmp + "! " + Resx.ThisMayNotHaveSetHoursForTheSDaySInQuestion, "Warning", "");
                        else
                        {
                            // Same code-to-alert mapping as the create path, including the break
                            // on -1.
                            if (arrList.Contains(-2))
                                ShowAlertBox(Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence + " " + numberEmp, "Warning", "");
                            else if (arrList.Contains(-3))
                                ShowAlertBox(Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + numberEmp, "Warning", "");
                            else if (arrList.Contains(-4))
                                ShowAlertBox(Resx.DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio, "Warning", "");
                            else if (arrList.Contains(-5))
                                ShowAlertBox(Resx.SelectedLongerThanAllowedToBeAbleToUseThisAbsenceRatio, "Warning", "");
                            else if (arrList.Contains(-6))
                                ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            else if (!arrList.Contains(-1))
                            {
                                if (arrList.Contains(99))
                                    ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable + " " + numberEmp, "Warning", "");
                                else
                                {
                                    if (docConflicts != null && docConflicts.Count > 0)
                                        ShowAlertBox(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + numberEmp + " " + string.Join(", ", docConflicts) + ", " + Resx.CheckTheDatesWithADMIN, "Success", "");
                                    else
                                        ShowAlertBox(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + numberEmp + " " + Resx.ThereWhereAddedF, "Success", "");
                                }
                            }
                            else
                            {
                                ShowAlertBox(Resx.ErrorOnInsertingAbsenceToTheEmployeeWithTheNumber + " " + numberEmp + "!", "Error", "");
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error: ", ex);
            }
        }
    }

    /// <summary>
    /// Steps one day at a time from startDate while still before endDate, and asks for vacations
    /// from each step through endDate. The first non-empty result returns true. Day 1 08:00 to day
    /// 3 17:00 queries at day 1, day 2 and day 3, each at 08:00. Equal start and end run no query
    /// and return false.
    /// </summary>
    private bool alreadyExistsVacations(string idEmployee, DateTime startDate, DateTime endDate)
    {
        for (DateTime index = startDate; index < endDate; index = index.AddDays(1))
        {
            DataTable vacation = Logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, index, endDate);
            if (vacation != null && vacation.Rows.Count > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Leaves without saving anything entered on this page.
    /// </summary>
    protected void ButtonBack_Click(object sender, System.EventArgs e)
    {
        Page.Response.Redirect("~/Schedules/PanelEditMonthPlane.aspx");
    }
    #endregion

    #region ASPxUploadControl
    /// <summary>
    /// GetFileName drops any client directory part, so the file is stored directly under tempPath.
    /// </summary>
    protected void UploadFileDocument(object sender, EventArgs e)
    {
        fileName = System.IO.Path.GetFileName(FileUploadDocument.FileName);
        string path = tempPath + "\\" + fileName;
        FileUploadDocument.SaveAs(path);
        Label1.Visible = true;
        // The full server path goes into the text box, and ButtonAdd_Click passes that box's text
        // to ProcessAbsencesToDB as the document.
        ASPxTextBoxDocFile.Text = path;
    }
    #endregion
}
