/*
 * Creates a canteen plate or edits an existing one, chosen by the id query string, where the
 * default -1 means a new plate. Page_Load checks the module and the create or update right. On the
 * first load of an edit it fills the name box through BindDetails, which also writes a system
 * audit entry. Saving validates the name, takes the parent from the focused tree node or a fixed
 * default, then adds or edits through DbMethods.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using Oids = time.track.logic.Oids;

public partial class CanteenPlatesCreateEdit : BasePageExtended
{
    #region Declarations
    /// <summary>
    /// -1 marks create mode; any other value is the id of the plate being edited.
    /// </summary>
    public string id = "-1";
    #endregion

    #region Protected Events

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(module: TimeTrackLogic?.fLicence?.ModuleCanteen ?? false))
                return;

            //Get värible id for edit
            try
            {
                if (Request.QueryString["id"] != null)
                {
                    id = Request.QueryString["id"].ToString();
                }
            }
            catch (Exception exc)
            {
                Shared.Log.Error("Error getting id to add data to form: ", exc);
                // If reading the query string fails, the page falls back to create mode.
                id = "-1";
            }

            //Load
            loadLanguageResources();

            // Create mode needs the create function and edit mode the update function; without the
            // right one, the user is alerted and sent to the home URL.
            if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesCreate) && id == "-1") || (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesUpdate) && id != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Pratos");

                // Details are bound only on the first load, so a postback keeps what the user
                // typed.
                if (id != "-1")
                {
                    BindDetails(id);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error(ex.Message, ex);
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// BindDetails
    /// </summary>
    private void BindDetails(string id)
    {
        dtCanteenPlatesCreateEdit = TimeTrackLogic.Logic.DbMethods.GetCanteenPlates(id, "");

        // Nothing is bound or audited when the id returns no row.
        if (dtCanteenPlatesCreateEdit != null && dtCanteenPlatesCreateEdit.Rows.Count > 0)
        {
            // The audit text is built in four languages, each a localized label followed by the
            // plate name, and recorded with the current user id and the Portal source.
            String auditDataPT = String.Format(time.track.logic.Shared.Rm_GetString("Nationality", "PT") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
            String auditDataEN = String.Format(time.track.logic.Shared.Rm_GetString("Nationality", "EN") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
            String auditDataFR = String.Format(time.track.logic.Shared.Rm_GetString("Nationality", "FR") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
            String auditDataES = String.Format(time.track.logic.Shared.Rm_GetString("Nationality", "ES") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", auditDataPT, auditDataEN, auditDataFR, auditDataES, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

            ASPxTextBoxName.Text = dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString();
        }
    }

    /// <summary>
    /// Load Language Resources
    /// </summary>
    private void loadLanguageResources()
    {
        //Breadcrumb
        UpdateBreadcrumbText(Resx.Canteen, "Pratos");

        //Set right tree side menu item expanded
        SetActiveMenuItems("ParentCanteen", "Plates");

        //Page header label title
        PageHeaderLabel.Text = "Pratos";

        //labels and buttons
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }

    /// <summary>
    /// Save Add or Edit data
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected; whitespace passes.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error");
            return;
        }

        // Fixed parent id used when no tree node is focused; the list page treats the same id as
        // the root.
        string idFatherDepartment = "f218c7c4-a0dc-44e6-9b59-e14d0fc546f0";

        TreeDto selectedNode = SelectionTree.GetFocusedNode();

        if (selectedNode != null)
            idFatherDepartment = selectedNode.Id.ToString();

        if (id == "-1")
        {
            if (TimeTrackLogic.Logic.DbMethods.AddCanteenPlates(idFatherDepartment, ASPxTextBoxName.Text) >= 0)
            {
                ShowAlertBox("Prato adicionado com sucesso!", "Success");
                // Clearing the box after a successful add leaves the form ready for another plate.
                ASPxTextBoxName.Text = "";
            }
            else
                ShowAlertBox("Erro ao adicionar prato!", "Error");
        }
        else
        {
            // A successful edit alerts and then goes to the plates list; a failed one stays on the
            // form.
            if (TimeTrackLogic.Logic.DbMethods.EditCanteenPlates(id,idFatherDepartment, ASPxTextBoxName.Text) >= 0)
                ShowAlertBox("Prato editado com sucesso!", "Success", "CanteenPlatesList.aspx");
            else
                ShowAlertBox("Erro ao editar prato!", "Error");
        }
    }

    /// <summary>
    /// Back
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Canteen/CanteenPlatesList.aspx");
    }

    #endregion
}
