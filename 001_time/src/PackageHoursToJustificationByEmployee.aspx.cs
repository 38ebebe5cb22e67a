/*
 * Lists hour-package summaries awaiting employee justification for the chosen employees, and lets
 * the user justify or reject them one at a time or in bulk. GetTable queries the database, keeps
 * the rows in a session list and binds the grid, and later postbacks and callbacks rebind from
 * that list. Every action handler looks its row up in the list and goes through
 * ProcessHoursPackageResume, which applies the self-approval and day-lock rules before saving,
 * then reloads through GetTable.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DevExpress.Web.Data;
using time.track.logic;
using time.track.utils;
using time.track.utils.ViewModels;

public class PackageHoursToJustificationByEmployee : BasePageExtended
{
    protected UpdatePanel UpdatePanel1;
    protected ASPxImage PageHeaderImage;
    protected ASPxLabel PageHeaderLabel;
    protected ASPxButton ASPxButton2;
    protected ASPxLabel ASPxLabelDepartamento;
    protected SelectionTree SelectionTree;
    protected ASPxGridView ASPxGridView1;
    protected GridViewCommandColumnCustomButton approveButton;
    protected GridViewCommandColumnCustomButton deleteButton;
    protected GenericExport btnExport;
    protected ASPxButton ASPxButtonApproveSelected;
    protected ASPxButton ASPxButtonDeleteSelected;

    /// <summary>
    /// Session-held rows that back the grid and every lookup by IdHoursPackageResume; each GetTable
    /// call replaces the whole list.
    /// </summary>
    public List<PackageHoursViewModel> PackageHoursToJustificationByEmployeeList
    {
        get 
        { 
            return GetSessionValue<List<PackageHoursViewModel>>("PackageHoursToJustificationByEmployeeList"); 
        }
        set 
        { 
            SetSessionValue("PackageHoursToJustificationByEmployeeList", value); 
        }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // ?? binds tighter than ?:, so this reads (IsCloud() ?? false) ? true :
        // (ModulePackageHours ?? false). A cloud deployment passes true, otherwise the licence
        // flag decides, and a null logic object or licence counts as false.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalPackageHoursToJustificationByEmployee, 
            TimeTrackLogic?.IsCloud() ?? false ? true : TimeTrackLogic?.fLicence?.ModulePackageHours ?? false))
        {
            return;
        }

        loadLanguageResources();

        // On the first request only users limited to their own data get rows straight away, with
        // the employee picker hidden; everyone else sees an empty grid until Consult is pressed.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("PackageHoursToJustify");

            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.DdNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
                ASPxButton2.Visible = false;
                GetTable();
            }

            return;
        }
        else
        {
            // Postbacks and callbacks rebind from the session list so the grid's own selection,
            // edit and callback events can find their rows.
            BindGridView();
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Time, time.track.logic.Resources.Localization.Resx.PackageHoursToJustify);
        SetActiveMenuItems("ParentTime", "PackageHoursToJustify");
        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.PackageHoursToJustify;
        ASPxLabelDepartamento.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxButton2.Text = time.track.logic.Resources.Localization.Resx.Consult;
        ASPxButtonApproveSelected.Text = time.track.logic.Resources.Localization.Resx.JustifySelected;
        ASPxButtonDeleteSelected.Text = time.track.logic.Resources.Localization.Resx.DeleteSelected;
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = PackageHoursToJustificationByEmployeeList;
        ASPxGridView1.DataBind();
    }

    private void GetTable()
    {
        if (this.SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
            return;
        }

        // The list is stored before the merge and the empty check, so an empty result still
        // replaces the previous rows and clears the grid.
        PackageHoursToJustificationByEmployeeList = ViewModelFactory.CreateMany(
            TimeTrackLogic.Logic.Database.GetHourPackageResumeListDtoToJustificationByEmployee(
                this.SelectionTree.GetSelectedEmployees()));

        EmployeeInfoMerger.MergeEmployeeDisplayInfo(PackageHoursToJustificationByEmployeeList, 
            TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);

        if (PackageHoursToJustificationByEmployeeList.Count == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.NoDataForEmployeesSelected, "Info");
        }

        BindGridView();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        GetTable();
    }

    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        try
        {
            // Values are read from the key column, and OfType<Guid> drops anything that is not a
            // Guid, so a selection with no valid ids gets the same warning as an empty selection.
            var selectedIds = ASPxGridView1.GetSelectedFieldValues("IdHoursPackageResume")
                .OfType<Guid>().ToList();
            
            if (selectedIds.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                return;
            }

            // Each id is handled on its own and rows skipped by ProcessHoursPackageResume do not
            // stop the rest. An exception ends the loop, is only logged, and skips the reload.
            foreach (var idHoursPackageResume in selectedIds)
            {
                ProcessHoursPackageResume(idHoursPackageResume, true);
            }
            
            GetTable();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            var selectedIds = ASPxGridView1.GetSelectedFieldValues("IdHoursPackageResume")
                .OfType<Guid>().ToList();
            
            if (selectedIds.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                return;
            }

            // Same flow as approval, but approved is false, which also locks each row.
            foreach (var idHoursPackageResume in selectedIds)
            {
                ProcessHoursPackageResume(idHoursPackageResume, false);
            }
            
            GetTable();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // The grid's own update is cancelled and its edit form closed. Only NotesByEmployee is
        // written, directly on the session item, and the database is called only when the text
        // changed; a cleared value becomes an empty string.
        ASPxGridView1.CancelEdit();
        e.Cancel = true;

        var item = PackageHoursToJustificationByEmployeeList.FirstOrDefault(x => 
            x.IdHoursPackageResume == Guid.Parse(e.Keys["IdHoursPackageResume"].ToString()));

        if (item != null)
        {
            var newNotes = e.NewValues["NotesByEmployee"]?.ToString() ?? string.Empty;
            if (newNotes != item.HourPackageResume.NotesByEmployee)
            {
                item.HourPackageResume.NotesByEmployee = newNotes;
                TimeTrackLogic.Logic.Database.UpdateHourPackageResumeDto(item.HourPackageResume);
            }
        }
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // The built-in delete is cancelled, so the row is not removed but marked not justified and
        // locked, the same as a rejection.
        e.Cancel = true;
        var idHoursPackageResume = Guid.Parse(e.Keys["IdHoursPackageResume"].ToString());
        ProcessHoursPackageResume(idHoursPackageResume, false);
        GetTable();
    }

    protected void ASPxGridView1_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
    {
        // The client sends "approve:" followed by the row id; any other parameter, or an id that
        // fails to parse, does nothing.
        if (e.Parameters.StartsWith("approve:"))
        {
            var idStr = e.Parameters.Substring("approve:".Length);
            if (Guid.TryParse(idStr, out var idHoursPackageResume))
            {
                ProcessHoursPackageResume(idHoursPackageResume, true);
                GetTable();
            }
        }
    }

    /// <summary>
    /// Ids not found in the session list are ignored. A user without AutomaticApproval cannot
    /// change their own rows, and these are skipped without a message.
    /// </summary>
    private void ProcessHoursPackageResume(Guid idHoursPackageResume, bool approved)
    {
        var item = PackageHoursToJustificationByEmployeeList.FirstOrDefault(x => 
            x.IdHoursPackageResume == idHoursPackageResume);

        if (item != null)
        {
            if (!TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval && 
                TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees == item.IdEmployee)
            {
                return;
            }
            
            // A day locked for everyone blocks any change, while a day locked only to employees
            // blocks the user just on their own rows. Either way an alert is shown and nothing is
            // saved.
            if (Database.CheckIfDayIsLocked(item.IdEmployee, item.Date) ||
                (item.IdEmployee == TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees &&
                 Database.CheckIfDayIsLockedToEmployees(item.IdEmployee, item.Date)))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                return;
            }
            
            // Approval sets the flag and leaves Locked as it was. Rejection clears the flag and
            // also sets Locked to true.
            item.HourPackageResume.JustificationByEmployee = approved;
            if (!approved)
            {
                item.HourPackageResume.Locked = true;
            }

            TimeTrackLogic.Logic.Database.UpdateHourPackageResumeDto(item.HourPackageResume);
        }
    }
}
