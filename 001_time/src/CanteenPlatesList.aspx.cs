/*
 * Lists canteen plates in a grid filtered by the departments selected in the tree, with buttons to
 * add, edit and delete. The table is loaded on the first visit and by the Consult button, then
 * rebound on every postback or callback. Deletes go through DbMethods and report back to client
 * script through grid JS properties.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using Oids = time.track.logic.Oids;

public partial class CanteenPlatesList : BasePageExtended
{
    #region Protected Events

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(module: TimeTrackLogic?.fLicence?.ModuleCanteen ?? false))
                return;

            //Load
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Pratos");

                LoadInitData();
            }

            if (IsCallback || IsPostBack)
            {
                // Rebinds on each postback or callback so the grid keeps its data once a load has
                // run.
                if (dtCanteenPlates != null)
                {
                    ASPxGridView1.DataSource = dtCanteenPlates;
                    ASPxGridView1.DataBind();
                }
            }

            //Page Url Redirect
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "CanteenPlatesCreateEdit.aspx?id=";
        }
        catch (Exception ex)
        {
            Shared.Log.Error(ex.Message, ex);
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Load Language Resources
    /// </summary>
    private void loadLanguageResources()
    {
        //Breadcrumb
        UpdateBreadcrumbText(Resx.Canteen, "Pratos");

        //Set right tree side menu item expanded
        SetActiveMenuItems("ParentCanteen", "Plates");

        // GridView
        ConfigureGridResources(ASPxGridView1);
 
        //Page Header Title
        PageHeaderLabel.Text = "Pratos";

        //Btn New
        ButtonNew.Text = Resx.New;
    }

    /// <summary>
    /// Load Consult and Grid
    /// </summary>
    private void LoadInitData()
    {
        // Builds a comma-separated list of quoted ids, such as 'a', 'b', from the selected nodes.
        // The loop stops at the first selected node whose id is the root id, so nodes after it are
        // left out, and a selected root that comes first gives an empty list.
        string idsAndChilds = "";

        // Can Select Node List
        foreach (TreeListNode node in SelectionTree.TreeDeps.GetSelectedNodes())
        {
            // Break On Root
            if (((TreeDto)node.DataItem).Id.ToString() == "f218c7c4-a0dc-44e6-9b59-e14d0fc546f0")
                break;

            idsAndChilds += (idsAndChilds == "" ? "'" + ((TreeDto)node.DataItem).Id.ToString() + "'" : ", '" + ((TreeDto)node.DataItem).Id.ToString() + "'");
        }

        //Get initial data
        dtCanteenPlates = TimeTrackLogic.Logic.DbMethods.GetCanteenPlates("",idsAndChilds);

        //Load datatable to gridview
        ASPxGridView1.DataSource = dtCanteenPlates;
        // The same load runs on the first visit, on Consult and after a successful delete.
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Add new
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Canteen/CanteenPlatesCreateEdit.aspx");
    }

    /// <summary>
    /// Delete
    /// </summary>
    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid from deleting on its own; the delete goes through DbMethods
        // and the grid is reloaded instead.
        e.Cancel = true;
        string id = e.Keys["id"].ToString();

        try
        {
            if (TimeTrackLogic.Logic.DbMethods.DeleteCanteenPlates(id) >= 0)
            {
                // An icon code of "s" or "e" and a message are handed to client script to show a
                // success or error alert.
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = "Prato eliminado com sucesso!";
                LoadInitData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = "Erro ao eliminar prato!";
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete cost center: " + id, ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        LoadInitData();
    }
    #endregion
}
