/*
 * Lists cloud services in a DevExpress grid and lets users insert, edit and delete them inline.
 * The list is cached in session: it is read from the database on the first plain request, and each
 * callback or postback rebinds the grid from that cache. Insert and update build the record from
 * the grid's new values plus the days-to-repeat list box, compute the next run, and save it. They
 * then cancel the grid's own edit, close the editor and reload the cache through LoadInitData. The
 * list box in the edit template is filled from the cached row when it binds.
 */
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

public partial class ServiceList : BasePageExtended
{
    /// <summary>
    /// Stored in session under the property name, so callbacks can rebind the grid and find a row
    /// by key without querying the database again.
    /// </summary>
    public List<CloudServiceDto> ServiceListDto
    {
        get => GetSessionValue<List<CloudServiceDto>>(nameof(ServiceListDto));
        set => SetSessionValue(nameof(ServiceListDto), value);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //Validations access
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleService == true))
            {
                // When access is refused the page stops here, before resources, audit or data
                // binding.
                return;
            }

            //Load resources
            loadLanguageResources();

            // Only the first non-callback, non-postback request reads the database and writes the
            // audit entry. Later requests must still rebind from the cache, or the grid has no
            // data source.
            if (!IsCallback && !IsPostBack)
            {
                //Add audit
                this.AddViewPageAudit("Service");

                //Init page
                LoadInitData();
            }
            else
            {
                //Bind grid
                BindGridView();
            }

            // Hands the client a details-page URL prefix as a custom JS property; its query value
            // is left empty here.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "ServiceDetails.aspx?idService=";

        }
        catch (Exception ex)
        {
            // Exceptions are only logged, so the page still renders, possibly with an unbound
            // grid.
            time.track.utils.Shared.Log.Error(ex.Message, ex);
        }
    }

    private void loadLanguageResources()
    {
        //breadcrumb
        UpdateBreadcrumbText(Resx.Settings, Resx.Service);

        //menu
        SetActiveMenuItems("ParentSettings", "Service");

        //resource grid
        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = Resx.Service;
        ButtonNew.Text = Resx.New;
    }

    private void BindGridView()
    {
        //Combobox data
        var idServiceType = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>().FirstOrDefault(c => c.FieldName == $"{nameof(CloudServiceDto.IdCloudServiceType)}");
        // The combo column is found by its field name; if the grid has none, the lookup source is
        // simply not set.
        if (idServiceType != null)
        {
            idServiceType.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.CloudServiceTypes;
        }
        ASPxGridView1.DataSource = ServiceListDto;
        ASPxGridView1.DataBind();
    }

    private void LoadInitData()
    {
        //Grid
        ServiceListDto = Database.GetAllCloudServiceDto();

        //Bind grid
        BindGridView();
    }


    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/ServiceDetails.aspx");
    }

    /// <summary>
    /// Cancelling first stops the grid from deleting from its own data source. A key that is not a
    /// GUID leads to no delete and no alert.
    /// </summary>
    protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
        //Cancel change
        e.Cancel = true;

        //Get id
        if (Guid.TryParse(e.Keys["IdCloudService"].ToString(), out Guid id))
        {
            //Delete
            if (TimeTrackLogic.Logic.Database.DeleteCloudServiceDto(id))
            {
                // On success the cache is reloaded; on failure it is left as it was.
                ASPxGridView1.JSProperties["cpAlertIcon"] = "warning";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.SuccessfullyDeleteService;
                LoadInitData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleteService;
            }
        }
    }

    /// <summary>
    /// The selection is cleared first so none carries over from a previously edited row. If the row
    /// has no key value, or the key is not in the cached list, the box stays empty.
    /// </summary>
    protected void ASPxListBoxDaysToRepeat_DataBound(object sender, EventArgs e)
    {
        var comboBox = (ASPxListBox)sender;
        comboBox.UnselectAll();

        if (comboBox.NamingContainer is GridViewEditItemTemplateContainer container)
        {
            int visibleIndex = container.VisibleIndex;
            ASPxGridView grid = container.Grid;
            if (container.Grid.GetRowValues(visibleIndex, new string[] { grid.KeyFieldName }) != null)
            {
                //Retrieve id
                var rowKey = Guid.Parse(container.Grid.GetRowValues(visibleIndex, new string[] { grid.KeyFieldName }).ToString());

                //Retrieve data
                var rowEntity = ServiceListDto.FirstOrDefault(x => x.IdCloudService == rowKey);

                if (rowEntity != null)
                {
                    //Set first value
                    this.SetValuesToDevExpressListBox(comboBox, rowEntity.DaysToRepeat);
                }
            }

        }
    }

    protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {
        // A direct cast, so the key must arrive as a boxed Guid or this throws.
        Guid id = (Guid)e.Keys["IdCloudService"];


        //Get service
        var item = TimeTrackLogic.Logic.Database.GetCloudServiceDto(id);


        // If the service is no longer in the database, nothing is saved, but the editor still
        // closes and the list reloads.
        if (item != null)
        {
            //Get values
            item.Name = e.NewValues["Name"].ToString();
            item.IdCloudServiceType = e.NewValues["IdCloudServiceType"].GetGuid();
            item.TimeDateTime = e.NewValues["TimeDateTime"].GetDateTime();
            item.Date = e.NewValues["Date"].GetDateTime();
            

            // Active and Repeat are kept as 1/0 integers, while RepeatTime below is a bool.
            item.Active = e.NewValues["Active"].GetBool() ? 1 : 0;
            item.Repeat  = e.NewValues["Repeat"].GetBool() ? 1 : 0;
            // The days come from the template list box, not from NewValues.
            item.DaysToRepeat = GetListBoxSelectedValues(GetListBox(sender));
            item.NumberDaysBack = e.NewValues["NumberDaysBack"].GetInt();

            item.RepeatTime = e.NewValues["RepeatTime"].GetBool();
            item.TimeToRepeatDateTime = e.NewValues["TimeToRepeatDateTime"].GetDateTime();
            item.RepeatDurationDateTime = e.NewValues["RepeatDurationDateTime"].GetDateTime();

            //Update
            item.NextRun = item.GetNextRunDate();
            // NextRun is computed above only after every schedule field holds its new value.
            TimeTrackLogic.Logic.Database.UpdateCloudServiceDto(item);

        }

        //Cancel 
        e.Cancel = true;

        // Because e.Cancel is set, the editor would otherwise stay open, so it is closed
        // explicitly.
        ASPxGridView1.CancelEdit();

        //Loaddata
        LoadInitData();
    }

    protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
    {
        ValidateRequiredFields((ASPxGridView)sender, e, new string[] { $"{nameof(CloudServiceDto.Name)}", $"{nameof(CloudServiceDto.IdCloudServiceType)}", $"{nameof(CloudServiceDto.TimeDateTime)}", $"{nameof(CloudServiceDto.TimeToRepeatDateTime)}", $"{nameof(CloudServiceDto.RepeatDurationDateTime)}" }, "Campo obrigatório");
    }

    /// <summary>
    /// New rows start dated today, with the three time fields at SharedUtils' minimum date, Active
    /// and Repeat set to 1, and a semicolon-separated list of seven day values.
    /// </summary>
    protected void ASPxGridView1_InitNewRow(object sender, ASPxDataInitNewRowEventArgs e)
    {
        e.NewValues["Date"] = DateTime.Now.Date;
        e.NewValues["TimeDateTime"] = SharedUtils.GetMinimunDate();
        e.NewValues["TimeToRepeatDateTime"] = SharedUtils.GetMinimunDate();
        e.NewValues["RepeatDurationDateTime"] = SharedUtils.GetMinimunDate();

        e.NewValues["NumberDaysBack"] = 1;
        e.NewValues["Active"] = 1;
        e.NewValues["Repeat"] = 1;
        e.NewValues["DaysToRepeat"] = "1;2;3;4;5;6;7;";
    }

    private ASPxListBox GetListBox(object sender)
    {
        ASPxGridView grid = (ASPxGridView)sender;
        // Returns null when the column is absent or is not a data column.
        if (!(grid.Columns["DaysToRepeatString"] is GridViewDataColumn column))
            return null;
        return grid.FindEditRowCellTemplateControl(column, "ASPxListBoxDaysToRepeat") as ASPxListBox;
    }

    protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
    {
        //Add new item
        var newItem = new CloudServiceDto()
        {
            Name = e.NewValues["Name"].ToString(),
            IdCloudServiceType = e.NewValues["IdCloudServiceType"].GetGuid(),
            TimeDateTime = e.NewValues["TimeDateTime"].GetDateTime(),
            Date = e.NewValues["Date"].GetDateTime(),

            Active       = e.NewValues["Active"].GetBool() ? 1 : 0,
            Repeat  = e.NewValues["Repeat"].GetBool() ? 1 : 0,
            DaysToRepeat = GetListBoxSelectedValues(GetListBox(sender)),
            NumberDaysBack = e.NewValues["NumberDaysBack"].GetInt(),

            RepeatTime = e.NewValues["RepeatTime"].GetBool(),
            TimeToRepeatDateTime = e.NewValues["TimeToRepeatDateTime"].GetDateTime(),
            RepeatDurationDateTime = e.NewValues["RepeatDurationDateTime"].GetDateTime(),
        };

        // The same field mapping as RowUpdating; NextRun is derived before the record is added.
        newItem.NextRun =  newItem.GetNextRunDate();
        //Add
        TimeTrackLogic.Logic.Database.AddCloudServiceDto(newItem);

        //Cancel 
        e.Cancel = true;

        // After the insert the editor is closed and the cache reloaded, so the new row appears in
        // the grid.
        ASPxGridView1.CancelEdit();

        //Loaddata
        LoadInitData();
    }
}
