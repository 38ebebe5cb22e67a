using System;
using System.Web.Security;
using System.Web.UI.WebControls;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

/// <summary>
/// The login form: loads the logic (updating the licence on the way), finds the user by user name
/// and password through the data layer and signs them in. "?logout" signs the user out.
/// </summary>
public class LoginPage : BasePageExtended
{
    protected TextBox TextBoxUsername;
    protected TextBox TextBoxPassword;
    protected Button ButtonLogin;
    protected Literal LiteralMessage;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Request.QueryString["logout"] != null)
        {
            FormsAuthentication.SignOut();
            Session.Abandon();
        }

        Title = Resx.Login;
        ButtonLogin.Text = Resx.Login;
    }

    protected void ButtonLogin_Click(object sender, EventArgs e)
    {
        if (!LoadTimeTrack(true, string.Empty))
        {
            TimeTrackLogic = null;
            return;
        }

        UserDto user = Database.GetUserDto(null, TextBoxUsername.Text.Trim(), TextBoxPassword.Text);
        if (user == null)
        {
            // LoadTimeTrack loaded the system user's details; none of it may stay in the session.
            TimeTrackLogic = null;
            LiteralMessage.Text = Resx.UserNotFound;
            return;
        }

        TimeTrackLogic.Logic.EmployeeDetails = new EmployeeDetailsDto { User = user };
        TimeTrackLogic.LoadParameters(true);

        FormsAuthentication.SetAuthCookie(user.Username, false);
        Response.Redirect(EmployeeDetails.HomeUrl, false);
    }
}
