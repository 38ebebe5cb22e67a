/*
 * Page code-behind that switches to the popup master page when the query string carries
 * popup=true. After the access check passes, it loads the signed-in employee's id, name and photo
 * URL into protected fields for the markup to read.
 */
using System;
using time.track.logic;

public partial class ChatAI : BasePageExtended
{
    protected Guid CurrentUserId;
    protected string CurrentUserName;
    protected string CurrentUserPhoto;

    /// <summary>
    /// The master page can only be changed in PreInit, before the control tree is built.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // Verifica se é um ecra aberto num popup
        if (Request.QueryString["popup"] == "true")
        {
            MasterPageFile = "~/MasterPages/Popups.master"; // Usa a master de popups
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess())
            return;

        CurrentUserId = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees;
        CurrentUserName = TimeTrackLogic.Logic.EmployeeDetails.Employee.Name;
        CurrentUserPhoto = TimeTrackLogic.GetEmployeePhotoUrl(TimeTrackLogic.Logic.EmployeeDetails.Employee);
    }
}
