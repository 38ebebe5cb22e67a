/*
 * Lists device commands in a grid for chosen devices, a date range and a status choice, and lets
 * the user delete selected commands. Page_Load checks access and localizes the page on every
 * request. The first load fills the device list and runs an initial query into movs, and every
 * request then binds the grid from movs whenever it is set. ButtonImport_Click validates the
 * filters and runs the query. ASPxButtonDeleteSelected_Click deletes the selected commands that
 * are not done and then calls SearchData, which reruns the same query without validation or
 * alerts.
 */
using System;
using DevExpress.Web;
using static time.track.utils.Shared;
using System.Collections.Generic;

using System.Data;

using time.track.utils.ReportViewModel;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;

public partial class EmployeesDeviceComms : BasePageExtended
{
    /// <summary>
    /// Delete prompt texts, refilled with localized strings by loadLanguageResources on every
    /// request.
    /// </summary>
    protected string questionDelete = "";
    public string delete;
    public string yes;
    public string no;
    #region Page_Load
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A failed access check stops the whole load, so neither resources nor data are set up.
        if (!ValidateUserAccess(time.track.logic.Oids.idFunctionstimetrackPortalDevicesSync)) return;

        loadLanguageResources();

        // Initial data is loaded only on the first plain request; postbacks and callbacks keep the
        // current filters and rely on movs.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("Comms");

            // Both dates default to today before the first query. Because of the end-of-day
            // widening in the query, this covers the whole current day.
            ASPxDateEdit1.Date = DateTime.Now;
            ASPxDateEdit2.Date = DateTime.Now;

            loadInitialData();
        }
        // The grid is rebound on every request, including callbacks, whenever movs holds a table,
        // so later grid requests still have their rows.
        if (movs != null)
        {
            ASPxGridView1.KeyFieldName = "idCommandsDevices";
            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
        }
    }
    #endregion

    #region loadLanguageResources
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(
    time.track.logic.Resources.Localization.Resx.Devices,
    time.track.logic.Resources.Localization.Resx.Comms);

        SetActiveMenuItems("ParentDevices", "Comms");

        ConfigureGridResources(ASPxGridView1);

        this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.Comms;

        this.ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Devices + ":";
        this.ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        this.ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        this.ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.Filter + ":";

        this.ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Consult;

        this.ASPxButtonDeleteSelected.Text = time.track.logic.Resources.Localization.Resx.Delete;
        this.questionDelete = time.track.logic.Resources.Localization.Resx.WantDeleteSelectedRecords;
        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;

        // Renames the status options by value: "5" shows All, "4" concluded and "7" not concluded,
        // and any other value keeps its markup text. The selected value is later passed to
        // GetCommands as an integer.
        for (int i = 0; i < ASPxRadioButtonList.Items.Count; i++)
        {
            if (ASPxRadioButtonList.Items[i].Value.Equals("5"))
            {
                ASPxRadioButtonList.Items[i].Text = time.track.logic.Resources.Localization.Resx.All;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("4"))
            {
                ASPxRadioButtonList.Items[i].Text = time.track.logic.Resources.Localization.Resx.ComConcluded;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("7"))
            {
                ASPxRadioButtonList.Items[i].Text = time.track.logic.Resources.Localization.Resx.ComNotConcluded;
            }
        }
        this.ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Devices + ":";
    }
    #endregion

    #region temp
    private void loadInitialData()
    {
        // The device list sits inside the drop-down, so it is looked up by its ID "listBox" each
        // time it is needed.
        ASPxListBox ASPxListBoxDevices = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        ASPxListBoxDevices.Items.Clear();
        ASPxListBoxDevices.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DeviceEnabledWithoutSystemList;
        ASPxListBoxDevices.ValueField = "IdDevices";
        ASPxListBoxDevices.TextField = "name";
        ASPxListBoxDevices.DataBind();


        // Initial query with the start date at midnight and the end date widened to its last
        // second, so an end day D becomes D 23:59:59. It passes the fixed identifier argument and
        // an empty device list, since no devices are selected yet.
        movs = TimeTrackLogic.Logic.DbMethods.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value),
            ASPxDateEdit1.Date.Date,
            ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1),
            "1b427d1e-48e0-43b4-b960-30020af78eaa", "", false, "", "");
    }
    #endregion

    #region events

    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        // Empties the previous result first, so a validation failure leaves an empty table for
        // later binds.
        movs?.Rows.Clear();

        try
        {
            string devices = "";

            ASPxListBox ASPxListBoxDevices = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (ASPxListBoxDevices.SelectedItems.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectADevice, "Error");
                return;
            }
            // The check only rejects a start after the end; the same day in both editors passes.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateIsGreaterThanTheEndDate, "Error");
                return;
            }

            // Builds a comma-separated list of single-quoted device ids, doubling any quote inside
            // an id, so ids A and B become 'A', 'B'.
            foreach (ListEditItem item in ASPxListBoxDevices.SelectedItems)
            {
                if (item.Selected == true)
                {
                    if (devices != "") devices += ", ";
                    devices += string.Format("'{0}'", item.Value.ToString().Replace("'", "''"));
                }
            }

            // Unlike the first load, the fixed identifier argument is empty and the device list
            // carries the filter.
            movs = TimeTrackLogic.Logic.DbMethods.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), 
                ASPxDateEdit1.Date.Date,
                ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", "", false, devices, "");

            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();

            if (movs == null || movs.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NoData, "Info");
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged, and the user sees no alert.
            Log.Error("Error doSomething in ReEmployeesListAllMovs: " + ex.Message, ex);
        }
    }
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            if (movs == null) return;
            List<object> lista0 = ASPxGridView1.GetSelectedFieldValues(new string[] { "idCommandsDevices" });
            if (lista0.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustChooseTheLineToDelete, "Warning");
                return;
            }

            foreach (var item in lista0)
            {
                // Looks up the grid key in movs to read its done flag. A key with no matching row
                // is skipped.
                DataRow[] row = movs.Select(string.Format("idCommandsDevices = '{0}' ", item.ToString()));
                // Commands already done are skipped without notice. Only pending ones are deleted,
                // each with a note naming the current user's username.
                if (row != null && row.Length > 0 && !Convert.ToBoolean(row[0]["done"]))
                {
                    TimeTrackLogic.Logic.DbMethods.DeleteCommand(item.ToString(), 1, string.Format("Registo eliminado pelo utilizador {0}", TimeTrackLogic.Logic.EmployeeDetails.User.Username), "");
                }
            }

            // Requeries so the grid stops showing the deleted rows.
            SearchData();
        }
        catch (Exception ex)
        {
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Reruns the query with the current filters. It skips the device and date checks of
    /// ButtonImport_Click, so with no device selected it passes an empty device list.
    /// </summary>
    private void SearchData()
    {
        movs?.Rows.Clear();

        try
        {
            string devices = "";

            ASPxListBox ASPxListBoxDevices = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            foreach (ListEditItem item in ASPxListBoxDevices.SelectedItems)
            {
                if (item.Selected == true)
                {
                    if (devices != "") devices += ", ";
                    devices += string.Format("'{0}'", item.Value.ToString().Replace("'", "''"));
                }
            }

            movs = TimeTrackLogic.Logic.DbMethods.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value),
                ASPxDateEdit1.Date.Date,
                ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", "", false, devices, "");

            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            Log.Error("Error doSomething in ReEmployeesListAllMovs: " + ex.Message, ex);
        }

    }
    #endregion
}
