/*
 * Lists all canteen menus in a grid, with row deletion and an edit link to the create/edit page.
 * LoadInitData fetches the menus into dtCanteenMenu, writes a localized day name into each row's
 * weekDay column and binds the grid. Page_Load rebinds that table on postbacks and callbacks and
 * sets cpEditRedirectUrl on every request, so client script can append a row id. The delete
 * handler reloads the list after a successful delete.
 */
using DevExpress.Web;
using System;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class CanteenMenuList : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(null, TimeTrackLogic?.fLicence?.ModuleCanteen)) return;

            loadLanguageResources();

            if (!this.IsCallback && !this.IsPostBack)
            {
                AddViewPageAudit("Menu");
                LoadInitData();
            }
            if (this.IsCallback || this.IsPostBack)
            {
                if (this.dtCanteenMenu != null)
                {
                    this.ASPxGridView1.DataSource = this.dtCanteenMenu;
                    this.ASPxGridView1.DataBind();
                }

            }
            (this.ASPxGridView1.JSProperties)["cpEditRedirectUrl"] = "CanteenMenuCreateEdit.aspx?id=";
        }
        catch (Exception ex)
        {
            Log.Error(ex.Message, ex);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Canteen, "Menu");
        SetActiveMenuItems("ParentCanteen", "CanteenMenu");
        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = "Menu";
        this.ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;
    }

    private void LoadInitData()
    {
        dtCanteenMenu = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");

        if (dtCanteenMenu != null)
        {
            foreach (DataRow row in dtCanteenMenu.Rows)
            {
                // Reads dayOfWeekUntilAllowReservation as 1 = Sunday through 7 = Saturday; any
                // other value leaves weekDay as GetCanteenMenu returned it.
                switch (Convert.ToInt32(row["dayOfWeekUntilAllowReservation"]))
                {
                    case 1:
                        row["weekDay"] = Resx.Sunday;
                        break;
                    case 2:
                        row["weekDay"] = Resx.Monday;
                        break;
                    case 3:
                        row["weekDay"] = Resx.Tuesday;
                        break;
                    case 4:
                        row["weekDay"] = Resx.Wednesday;
                        break;
                    case 5:
                        row["weekDay"] = Resx.Thursday;
                        break;
                    case 6:
                        row["weekDay"] = Resx.Friday;
                        break;
                    case 7:
                        row["weekDay"] = Resx.Saturday;
                        break;
                }
            }
        }

        this.ASPxGridView1.DataSource = this.dtCanteenMenu;
        this.ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid's own delete; DeleteCanteenMenu does the work, a result of
        // zero or more counts as success, and the outcome goes to client script through
        // cpAlertIcon and cpAlertMessage.
        e.Cancel = true;

        string id = e.Keys["id"].ToString();
        try
        {
            if (TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenu(id) >= 0)
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = "Menu eliminado com sucesso!";
                LoadInitData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = "Erro ao eliminar menu!";
            }
        }
        catch (Exception ex)
        {
            // On an exception the id is only logged; no alert properties are set and the list is
            // not reloaded.
            Log.Error("Error delete cost center: " + id, ex);
        }
    }
}
