/*
 * Lets the signed-in user change their portal password. On first load it records the view and
 * fills the labels, and it shows a notice if the account must change its password at next login.
 * On save, the checks run in a fixed order and each failure shows a warning and stops: the three
 * fields must be filled, the old password must find a user row, the two new entries must match,
 * and the new password must satisfy the configured regex. Only after a successful change is an
 * audit entry written, in four languages.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using System.Text.RegularExpressions;

public class Common_EditAcount : BasePageExtended
{
    protected UpdatePanel UpdatePanel1;
    protected ASPxImage PageHeaderImage;
    protected ASPxLabel PageHeaderLabel;
    protected ASPxButton ASPxButtonSave;
    protected ASPxLabel LabelOldPass;
    protected ASPxTextBox txtOldPass;
    protected ASPxLabel LabelPassword;
    protected ASPxTextBox txtNewPassword1;
    protected ASPxLabel Label1;
    protected ASPxTextBox txtNewPassword2;
    protected ASPxLabel lblErrMsg;

    #region -------------------------------  Events  ------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // When access is refused, none of the setup runs.
        if (!ValidateUserAccess()) return;
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("ChangePassword");
            // The labels are filled only on the first GET, unlike the dashboard page, which fills
            // its fields on every request.
            loadLanguageResources();

            // The notice is shown only on the first GET, so it does not appear again after a save
            // postback.
            if (TimeTrackLogic.Logic.EmployeeDetails.User.ChangePasswordNextLogin)
            {
                ShowAlertBox(
                    time.track.logic.Resources.Localization.Resx.OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData,
                    "Info", string.Empty);
            }
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(
            time.track.logic.Resources.Localization.Resx.Settings,
            time.track.logic.Resources.Localization.Resx.ChangePassword
            );
        SetActiveMenuItems("ParentSettings", "ChangePassword");


        PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.ChangePassword;
        LabelOldPass.Text = time.track.logic.Resources.Localization.Resx.OldPassword + ":";
        LabelPassword.Text = time.track.logic.Resources.Localization.Resx.NewPassword + ":";
        Label1.Text = time.track.logic.Resources.Localization.Resx.ConfirmationOfTheNewPassword + ":";
        
        ASPxButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // The empty checks are done first, in field order, so the user sees at most one warning
        // per click.
        if (txtOldPass.Text == "")
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheOldPasswordField, "Warning", "");
        else if (txtNewPassword1.Text == "")
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNewPasswordField, "Warning", "");
        else if (txtNewPassword2.Text == "")
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheFieldOfTheNewPasswordConfirmation, "Warning", "");
        else
        {
            // The old password is checked by looking up the current username together with the
            // typed old password. A null table and an empty table both lead to the same
            // wrong-password warning.
            var pass = TimeTrackLogic.Logic.DbMethods.getUsers(TimeTrackLogic.Logic.EmployeeDetails.User.Username, txtOldPass.Text);
            if (pass != null)
            {
                if (pass.Rows.Count > 0)
                {
                    if (txtNewPassword1.Text == txtNewPassword2.Text)
                    {
                        // The rule comes from the portal parameters. Regex.IsMatch succeeds if the
                        // pattern matches anywhere in the text, so the pattern itself must be
                        // anchored to cover the whole password.
                        Regex pass_valid = new Regex(TimeTrackLogic.Logic.Parameters.ParametersDto.PortalPasswordRegex);
                        if (pass_valid.IsMatch(txtNewPassword1.Text))
                        {
                            // A return value of -1 is treated as failure, and any other value as
                            // success.
                            if (TimeTrackLogic.Logic.DbMethods.changeUsersPass(TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), txtNewPassword1.Text) != -1)
                            {
                                // Only the success alert gets a third argument, the user's home
                                // URL. All other alerts here pass an empty string.
                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PasswordChangedSuccessfully, "Success", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                                // The audit message comes from the "EditPassword" resource in PT,
                                // EN, FR and ES, each formatted with no arguments, and is recorded
                                // with the user id and the "Portal" source.
                                TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857",
                                    string.Format(
                                        time.track.logic.Shared.Rm_GetString("EditPassword", "PT"),
                                        Array.Empty<object>()),
                                    string.Format(
                                        time.track.logic.Shared.Rm_GetString("EditPassword", "EN"),
                                        Array.Empty<object>()),
                                    string.Format(
                                        time.track.logic.Shared.Rm_GetString("EditPassword", "FR"),
                                        Array.Empty<object>()),
                                    string.Format(
                                        time.track.logic.Shared.Rm_GetString("EditPassword", "ES"),
                                        Array.Empty<object>()), TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");
                            }
                            else
                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereWasAnErrorChangingThePassword, "Error",
                                    "");
                        }
                        else
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements, "Warning", "");
                    }
                    else
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.ConfirmationOfTheNewPassordIsNotCorrect, "Warning", "");
                }
                else
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheOldPasswordEnteredIsWrong, "Warning", "");
            }
            else
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheOldPasswordEnteredIsWrong, "Warning", "");
        }
    }
    #endregion
}
