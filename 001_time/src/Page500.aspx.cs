/*
 * Renders a 500 error page whose title, message, button text and return URL are public properties.
 * The first full load sets fixed defaults. loadLanguageResources then runs on every request and
 * replaces them with localized text and the user's home URL. Exceptions are logged and swallowed,
 * so the error page itself keeps rendering.
 */
using System;
using System.Web.UI.WebControls;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using Shared = time.track.logic.Shared;

public partial class Page500 : BasePageExtended
{

    #region PROPERTIES
    public string ErrorTitle { get; set; }
    public string ErrorMessage { get; set; }
    public string ButtonText { get; set; }
    public string ReturnUrl { get; set; }

    #endregion

    #region PAGE EVENTS

    /// <summary>
    /// No access check runs here, so an unexpected failure elsewhere can still reach this page
    /// without a valid user.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // These fixed values remain only if loadLanguageResources throws before assigning its
            // own.
            if (!IsCallback && !IsPostBack)
            {
                ErrorTitle = "500";
                ErrorMessage = "Ocorreu um erro inesperado";
                ButtonText = "Voltar ao início";
                ReturnUrl = "/";
            }

            loadLanguageResources();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    #endregion

    #region FOMRAT AND FILL

    private void loadLanguageResources()
    {
        try
        {
            ErrorTitle = "500";
            ErrorMessage = Resx.AnUnexpectedErrorOccurred;
            ButtonText = Resx.BackToHome;
            // A null anywhere in the chain, including HomeUrl itself, sends the return button to
            // the site root.
            ReturnUrl = TimeTrackLogic?.Logic?.EmployeeDetails?.HomeUrl ?? "/";
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error loading language resources", ex);
        }
    }

    #endregion

    #region BUTTONS

    #endregion
}
