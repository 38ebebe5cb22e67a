/*
 * Queues device commands that send visitors to, or delete them from, the selected terminals. The
 * first request fills the device list box inside the dropdown and loads all visitors into a
 * session-backed list; postbacks rebind that list. The sync button requires at least one device
 * and one selected grid row. It then adds one command for each device and visitor pair, choosing
 * delete or send from a checkbox. The option query value changes only the breadcrumb and the
 * active menu items.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using System.Collections.Generic;
using time.track.logic.Dtos;
using Resources = time.track.logic.Resources;


public partial class VisitorsDeviceSync : BasePageExtended
{
    /// <summary>
    /// Read from the query string, with "1" as the default; it is used only to choose the
    /// breadcrumb and menu.
    /// </summary>
    private string option;

    /// <summary>
    /// Session-backed visitor list that ButtonSync_Click searches by IdVisitors for each selected
    /// grid row.
    /// </summary>
    public List<VisitorDto> VisitorList
    {
        get => GetSessionValue<List<VisitorDto>>(nameof(VisitorList));
        set => SetSessionValue(nameof(VisitorList), value);
    }

    #region Page events

    private void Page_Load(object sender, EventArgs e)
    {
       option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "1";

        // Passes null for the licence, unlike the list page, so only the sync function id is
        // checked.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalDevicesSync, null))
        {
            return;
        }
        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("SendToTerminals");
            loadInitialData();
        }
        else
        {
            BindGridView();
        }
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = VisitorList;
        ASPxGridView1.DataBind();
    }

    #endregion

    #region Main events

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resources.Localization.Resx.SendToTerminals;

        // Options other than "1" and "2" set no breadcrumb or active menu items.
        if (option == "1")
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsDeviceSync");
        }
        else if (option == "2")
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "ClientsDeviceSync");

        }

        ConfigureGridResources(ASPxGridView1);


        Button1.Text = Resources.Localization.Resx.Synchronize;
        ASPxLabel1.Text = Resources.Localization.Resx.Devices + ":";
        ASPxCheckBoxDelete.Text = Resources.Localization.Resx.Delete;
    }

    private void loadInitialData()
    {
        // The list box lives inside the dropdown's template, so it has to be found with
        // FindControl. Its values come from IdDevices and are parsed as Guids on sync.
        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        listBox.Items.Clear();
        listBox.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DeviceEnabledWithoutSystemList;
        listBox.ValueField = "IdDevices";
        listBox.TextField = "name";
        listBox.DataBind();

        // carregar grelha de visitantes
        VisitorList = TimeTrackLogic.Logic.Database.GetAllVisitorDto(true);
        BindGridView();
    }

    protected void ButtonSync_Click(Object sender, EventArgs e)
    {

        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBox.SelectedItems.Count == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.YouMustSelectADevice, "Warning");
            return;
        }
        // Returns the IdVisitors values of the checked grid rows; the grid has to be bound first
        // so it can resolve them.
        var selectedData = ASPxGridView1.GetSelectedFieldValues("IdVisitors");
        if ((selectedData.Count == 0))
        {
            ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
            return;
        }

        // One command is queued per device and visitor pair. For example, 2 devices and 3 visitors
        // give 6 commands.
        foreach (ListEditItem deviceItem in listBox.SelectedItems)
        {
            var deviceGuid = Guid.Parse(deviceItem.Value.ToString());
            var deviceDto = TimeTrackLogic.Logic.EmployeeDetails.DeviceList.FirstOrDefault(x =>
                x.IdDevices == deviceGuid);

            // A device id missing from DeviceList is skipped without a message.
            if (deviceDto == null) continue;
            
            foreach (var item in selectedData)
            {
                var employeeGuid = Guid.Parse(item.ToString());
                var visitorDto = VisitorList.FirstOrDefault(x =>
                    x.IdVisitors == employeeGuid);
                // A selected id missing from the session list is skipped.
                if (visitorDto == null) continue;

                // The delete command takes only the visitor number as its parameter.
                if (ASPxCheckBoxDelete.Checked)
                {
                    TimeTrackLogic.Logic.Core.AddCommandsDeviceDto(deviceGuid, Oids.idCommandsDeleteUsers,
                        $"Eliminar utilizador número {visitorDto.Number} do terminal",
                        visitorDto.Number.ToString());
                }
                else
                {
                    // The send command parameter is the visitor number followed by fixed values,
                    // all joined with "|".
                    TimeTrackLogic.Logic.Core.AddCommandsDeviceDto(deviceGuid, Oids.idCommandsSendUser,
                        $"Enviar utilizador número {visitorDto.Number} para o terminal",
                        $"{visitorDto.Number}|{true}|{true}|{false}|{false}|{true}|{99}|{15}|{false}|{true}|{true}|{true}|{true}|{true}|{true}|{true}");
                }
            }
        }

        // The alert appears once after both loops, however many pairs were skipped.
        ShowAlertBox(Resources.Localization.Resx.InformationSavedDatabase, "Success");

    }


    #endregion

 
    /// <summary>
    /// Stops the grid's own edit and update. Instead, it copies the new privilege into the first
    /// row of _dtEmployees whose idEmployees matches the edited key.
    /// </summary>
    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        this.ASPxGridView1.CancelEdit();
        e.Cancel = true;
        DataRow[] dr = _dtEmployees.Select(string.Format("idEmployees = '{0}'", e.Keys["idEmployees"].ToString()));
        if (dr.Length > 0) dr[0]["privilege"] = e.NewValues["privilege"].ToString();
    }
}
