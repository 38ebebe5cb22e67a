/*
 * Shows the enabled profiles as monthly plans in a grid and sends the user to PanelAddMonthScale
 * to edit one or create one. Access is checked and the grid is rebound on every request. The view
 * audit and the function check that can hide New run only on the first load.
 */
using System;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;

namespace time.track.portal.Schedules
{
    /// <summary>
    /// The list of monthly plans that PanelAddMonthScale and the absence and vacation panels
    /// return to. A row opens its plan in PanelAddMonthScale through IdProfile, and New opens it
    /// with "-1" for a new plan.
    /// </summary>
    public partial class PanelEditMonthPlane : BasePageExtended
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // When access is refused the load stops here, so no texts or grid data are set.
                if (!ValidateUserAccess()) return;

                loadLanguageResources();

                if (!IsCallback && !IsPostBack)
                {
                    AddViewPageAudit("MonthlyPlan");

                    if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalScalesCreate))
                        ButtonNew.Visible = false;
                }

                // Bound outside the first-load block, so postbacks and callbacks also get the
                // rows.
                ASPxGridView1.DataSource = TimeTrackLogic.Logic.EmployeeDetails.ProfileEnabledList;
                ASPxGridView1.DataBind();
            }
            catch (Exception exception)
            {
                Shared.Log.Error(exception.Message, exception);
            }
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Schedules, Resx.MonthlyPlan);
            SetActiveMenuItems("ParentSchedules", "MonthlyPlan");

            PageHeaderLabel.Text = Resx.MonthlyPlan;
            ButtonNew.Text = Resx.New;

            ConfigureGridResources(ASPxGridView1);
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            // IdProfile is set before Redirect because Redirect ends the request and nothing after
            // it runs.
            IdProfile = "-1";
            Page.Response.Redirect("~/Schedules/PanelAddMonthScale.aspx");
        }

        protected void LinkButtonEdit_Command(object sender, CommandEventArgs e)
        {
            IdProfile = e.CommandArgument.ToString();
            Page.Response.Redirect("~/Schedules/PanelAddMonthScale.aspx");
        }
    }
}
