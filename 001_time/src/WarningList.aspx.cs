/*
 * Lists warnings in a grid and handles editing and deleting them. The list is loaded on first
 * request, under the same parameter and admin rule as the report page, and kept in session. Later
 * requests rebind from it. A server-side edit button returns a redirect URL through the grid's JS
 * properties. Inline update and delete act on the session copy and the database. When
 * EmployeesOnlyEditWarningsCreatedByThem is on, non-admins are blocked from changing warnings
 * whose IdEmployees differs from their own. Results are reported to client script through the
 * cpAlert* properties.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

public partial class WarningList : BasePageExtended
{
    #region Properties

    /// <summary>
    /// The list lives in session under this key, so row handlers can find the DTO by id without
    /// querying again.
    /// </summary>
    public List<WarningDto> WarningDtoList { get { return GetSessionValue<List<WarningDto>>("WarningDtoList"); } set { SetSessionValue("WarningDtoList", value); } }

    #endregion

    #region Methods
    protected void Page_Load(object sender, EventArgs e)
    {
        // If the access check fails, the method returns at once and nothing is loaded or bound.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalWarningsRead)) return;
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("QuickAnnouncements");

            LoadWarnings();

            // The New button is hidden unless the create-warnings function exists for the current
            // user.
            if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalWarningsCreate))
            {
                ButtonNew.Visible = false;
            }
        }
        else
        {
            BindGridView();
        }

        // This is set on every request, including callbacks, so client script always has the base
        // edit URL; the warning id is appended to it.
        ASPxGridViewWarnings.JSProperties["cpEditRedirectUrl"] = "WarningDetails.aspx?idWarning=";
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Messages, Resx.QuickAnnouncements);
        SetActiveMenuItems("ParentMessages", "QuickAnnouncements");

        PageHeaderLabel.Text = Resx.QuickAnnouncements;
        ButtonNew.Text = Resx.New;

        // The update and delete function ids are passed along with the grid to the shared grid
        // setup.
        ConfigureGridResources(ASPxGridViewWarnings, Oids.idFunctionstimetrackPortalWarningsUpdate, Oids.idFunctionstimetrackPortalWarningsDelete);
    }

    private void BindGridView()
    {
        ASPxGridViewWarnings.DataSource = WarningDtoList;
        ASPxGridViewWarnings.DataBind();
    }

    private void LoadWarnings()
    {
        // Non-admins see only their own employee's warnings when this parameter is on; otherwise
        // all warnings load.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyAppearWarningsCreatedAndSentToEmployee && !TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin)
        {
            WarningDtoList = Database.GetWarningListDtoByEmployee(EmployeeDetails.Employee.IdEmployees);
        }
        else
        {
            WarningDtoList = Database.GetAllWarningDto();
        }
        BindGridView();
    }


    #endregion

    #region ASPx Events

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Warnings/WarningDetails.aspx");
    }

    protected void ASPxGridViewWarnings_CustomButtonCallback(object sender, DevExpress.Web.ASPxGridViewCustomButtonCallbackEventArgs e)
    {
        // Only the processOnServerButtonEdit button is handled; other custom button ids do
        // nothing.
        if (e.ButtonID == "processOnServerButtonEdit")
        {
            Guid idWarnings = SharedUtils.GetGuid(ASPxGridViewWarnings.GetRowValues(e.VisibleIndex, "IdWarnings"), null);
            Guid idEmployees = SharedUtils.GetGuid(ASPxGridViewWarnings.GetRowValues(e.VisibleIndex, "IdEmployees"), null);

            // On a blocked edit, an alert message and type are returned and no redirect URL is
            // set.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.EmployeesOnlyEditWarningsCreatedByThem && !TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin && idEmployees != TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees)
            {
                ASPxGridViewWarnings.JSProperties["cpAlertMessage"] = $"Não pode editar avisos que não foram criados por si!";
                ASPxGridViewWarnings.JSProperties["cpAlertType"] = "Warning";
                return;
            }

            ASPxGridViewWarnings.JSProperties["cpRedirectUrl"] = "WarningDetails.aspx?idWarning=" + idWarnings;
        }

    }

    protected void ASPxGridViewWarnings_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancels the grid's own delete, so a row is removed only through DeleteWarningDto and a
        // reload.
        e.Cancel = true;

        // A key that is not a Guid, or an id missing from the session list, leaves the handler
        // without any effect.
        if (Guid.TryParse(e.Keys["IdWarnings"].ToString(), out Guid warningId))
        {
            WarningDto division = WarningDtoList.FirstOrDefault(x => x.IdWarnings == warningId);

            if (division != null)
            {

                if (TimeTrackLogic.Logic.Parameters.ParametersDto.EmployeesOnlyEditWarningsCreatedByThem && !TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin && division.IdEmployees != TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees)
                {
                    ASPxGridViewWarnings.JSProperties["cpAlertIcon"] = "w";
                    ASPxGridViewWarnings.JSProperties["cpAlertMessage"] = $"Não pode eliminar avisos que não foram criados por si!";
                    return;
                }

                // On success, LoadWarnings fetches the list again and rebinds. On failure, the
                // session list stays unchanged and only a warning alert is set.
                if (TimeTrackLogic.Logic.Database.DeleteWarningDto(warningId))
                {
                    ASPxGridViewWarnings.JSProperties["cpAlertIcon"] = "s";
                    ASPxGridViewWarnings.JSProperties["cpAlertMessage"] = Resx.WarningDeletedSuccessfully;

                    LoadWarnings();
                }
                else
                {
                    ASPxGridViewWarnings.JSProperties["cpAlertIcon"] = "w";
                    ASPxGridViewWarnings.JSProperties["cpAlertMessage"] = Resx.ErrorDeletingWarning;
                }
            }
        }
    }

    protected void ASPxGridViewWarnings_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // The built-in update is cancelled and the edit form closed. The changes are applied to
        // the session DTO in place and then persisted.
        e.Cancel = true;
        ASPxGridViewWarnings.CancelEdit();

        if (Guid.TryParse(e.Keys["IdWarnings"].ToString(), out Guid warningId))
        {
            WarningDto division = WarningDtoList.FirstOrDefault(x => x.IdWarnings == warningId);

            if (division != null)
            {
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.EmployeesOnlyEditWarningsCreatedByThem && !TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin && division.IdEmployees != TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees)
                {
                    ASPxGridViewWarnings.JSProperties["cpAlertIcon"] = "w";
                    ASPxGridViewWarnings.JSProperties["cpAlertMessage"] = $"Não pode editar avisos que não foram criados por si!";
                    return;
                }

                division.Title = e.NewValues["Title"].ToString();
                // DateTime.Now is passed as the fallback value to SharedUtils.GetDateTime.
                division.PublishDate = SharedUtils.GetDateTime(e.NewValues["PublishDate"], DateTime.Now);

                TimeTrackLogic.Logic.Database.UpdateWarningDto(division);
                BindGridView();
            }
        }
    }

    protected void ASPxGridViewWarnings_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Title and PublishDate are required before RowUpdating runs.
        ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Title", "PublishDate" }, "Campo obrigatório");
    }
    #endregion
}
