/*
 * Shows visitors or sport clients in a DevExpress grid, with the mode chosen by the "option" query
 * value, which defaults to "1". Page_Load checks access for that mode's function id and licence
 * flag and sets the texts. On the first request it loads rows from the database; on postbacks and
 * callbacks it rebinds the list kept in the session. The "show inactive" checkbox decides which
 * rows are loaded and which enable or disable button each row shows. The row button callback sets
 * the visitor's Active flag to the checkbox value, saves it and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using time.track.logic.Dtos;
using Resources = time.track.logic.Resources;
using Shared = time.track.logic.Shared;

public partial class VisitorList : BasePageExtended
{
    #region Public properties 

    /// <summary>
    /// Stored with SetSessionValue under the property's name. BindGridView reads it on postbacks
    /// and callbacks, so the grid shows the rows from the last RefreshGridView without a new query.
    /// </summary>
    public List<VisitorDto> VisitorListDto
    {
        get => GetSessionValue<List<VisitorDto>>(nameof(VisitorListDto));
        set => SetSessionValue(nameof(VisitorListDto), value);
    }

    #endregion

    /// <summary>
    /// Set at the start of every Page_Load; loadLanguageResources reads it, so it must be assigned
    /// before that call.
    /// </summary>
    private string option;

    #region Page events

    private void Page_Load(object sender, EventArgs e)
    {
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "1";
        // For example, option "2" selects the sport-clients function. Any value other than "1" or
        // "2" falls through to the access-control-schedules function.
        var idOid = option == "1"
            ? Oids.idFunctionsPortalAccessVisitors
            : option == "2" ? Oids.idFunctionsPortalAccessSportClients : Oids.idFunctionsPortalAccessAccessControlSchedules;
        // Only options "1" and "2" depend on a licence module; every other option passes true
        // here.
        var licenceEnabled = option == "1"
            ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false
            : option == "2"
                ? TimeTrackLogic?.fLicence?.ModuleSport ?? false
                : true;
        // If access is refused the method returns before any texts are set or the grid is bound.
        if (!ValidateUserAccess(idOid, licenceEnabled))
        {
            return;
        }

        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("VisitorsList");
            // Option "1" uses the visitors-new function; every other option uses the
            // sport-clients-create function.
            ConfigureButtonVisibility(ASPxButtonNew, option == "1" ? Oids.idFunctionsPortalAccessVisitorsNew : Oids.idFunctionsPortalAccessSportClientsCreate);
            RefreshGridView();
        }
        else
        {
            // The grid gets its data source again on each postback and callback, because the
            // DevExpress grid needs bound data to handle row callbacks and paging.
            BindGridView();
        }

        // The value ends in "idVisitor=" with no id, so the client-side code that uses it has to
        // append the row's id.
        ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "VisitorDetails.aspx?idVisitor=";
    }
    #endregion

    #region Main events

    /// <summary>
    /// Only options "1" and "2" set the header, breadcrumb, menu and grid resources. Any option
    /// still gets the three control texts at the end.
    /// </summary>
    private void loadLanguageResources()
    {
        if (option == "1")
        {
            PageHeaderLabel.Text = Resources.Localization.Resx.Visitors;
            UpdateBreadcrumbText(Resources.Localization.Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorList");
            ConfigureGridResources(ASPxGridView1, editOid: Oids.idFunctionsPortalAccessVisitorsEdit);
        }
        else if (option == "2")
        {
            PageHeaderLabel.Text = Resources.Localization.Resx.Clients;
            UpdateBreadcrumbText(Resources.Localization.Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "ClientList");
            ConfigureGridResources(ASPxGridView1, editOid: Oids.idFunctionsPortalAccessSportClientsUpdate);
        }
        ASPxButtonNew.Text = Resources.Localization.Resx.New;
        ASPxCheckBoxDisable.Text = Resources.Localization.Resx.ShowInactiveUsers;
        ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = VisitorListDto;
        ASPxGridView1.DataBind();
    }

    private void RefreshGridView()
    {
        var list = Database.GetAllVisitorDto(false);
        // When the checkbox is unchecked, only rows with Active true are kept. When it is checked,
        // only inactive rows are kept.
        VisitorListDto = list.Where(x => x.Active == !ASPxCheckBoxDisable.Checked).ToList();
        BindGridView();
    }

    protected void ButtonNew_Click(Object sender, EventArgs e)
    {
        Page.Response.Redirect("VisitorDetails.aspx");
    }

    protected void ASPxCheckBoxDisable_CheckedChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    /// <summary>
    /// Shows one of the two template image buttons in each data row, matching the current checkbox
    /// state.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null || TimeTrackLogic.Logic == null)
            {
                return;
            }
            // Only data rows have the column's cell templates; header, group and footer rows are
            // skipped.
            if (e.RowType != GridViewRowType.Data)
            {
                return;
            }
            
            GridViewDataColumn columnEnableDisable = ASPxGridView1?.Columns["EnableDisable"] as GridViewDataColumn;

            if (columnEnableDisable == null)
            {
                return;
            }
            
            bool showInactive = ASPxCheckBoxDisable?.Checked ?? false;

            // For example, when showInactive is true the Enable button is shown and the Disable
            // button is hidden; when it is false, the reverse.
            System.Web.UI.WebControls.ImageButton btnEnable =
                ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, columnEnableDisable,
                    "ImageButtonEnable") as System.Web.UI.WebControls.ImageButton;

            if (btnEnable != null)
            {
                btnEnable.Visible = showInactive;
            }

            System.Web.UI.WebControls.ImageButton btnDisable =
                ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, columnEnableDisable,
                    "ImageButtonDisable") as System.Web.UI.WebControls.ImageButton;
            
            if (btnDisable != null)
            {
                btnDisable.Visible = !showInactive;
            }
        }
        catch (Exception ex) { Shared.Log.Error("", ex); return; }
    }

    /// <summary>
    /// Applies the same checkbox rule to the command-column custom buttons: Enable is visible only
    /// while inactive rows are shown, and Disable only while active rows are shown.
    /// </summary>
    protected void ASPxGridView1_CustomButtonInitialize(object sender, ASPxGridViewCustomButtonEventArgs e)
    {
        try
        {
            var showInactive = ASPxCheckBoxDisable?.Checked ?? false;

            if (e.ButtonID == "processOnServerCustomButtonEnable")
            {
                e.Visible = showInactive ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            }
            else if (e.ButtonID == "processOnServerCustomButtonDisable")
            {
                e.Visible = showInactive ? DevExpress.Utils.DefaultBoolean.False : DevExpress.Utils.DefaultBoolean.True;
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Erro em CustomButtonInitialize", ex);
        }
    }

    protected void ASPxGridView1_CustomButtonCallback(object sender, ASPxGridViewCustomButtonCallbackEventArgs e)
    {
        // The new state equals the checkbox. While inactive rows are listed, the button activates
        // the visitor; otherwise it deactivates it.
        bool newState = ASPxCheckBoxDisable.Checked;
        // The cast requires the row's IdVisitors value to be a Guid.
        var idVisitor = (Guid)ASPxGridView1.GetRowValues(e.VisibleIndex, "IdVisitors");
        VisitorDto dto = Database.GetVisitorDto(idVisitor);

        // If no visitor is found, nothing is saved and no alert is shown.
        if (dto != null)
        {
            dto.Active = newState;
            TimeTrackLogic.Logic.Database.UpdateVisitorDto(dto);
            ShowAlertBox(newState ? Resources.Localization.Resx.VisitorActivated : Resources.Localization.Resx.VisitorDeactivated, "Success");
            // Reloading drops the changed visitor from the filtered list, because its Active value
            // no longer matches the filter.
            RefreshGridView();
        }
    }
    #endregion
}
