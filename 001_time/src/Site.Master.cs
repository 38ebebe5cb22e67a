using System;
using System.Web;
using System.Web.UI.WebControls;

/// <summary>
/// The main master page: the menu, the signed-in user's name and the breadcrumb that pages fill
/// through BasePageExtended.UpdateBreadcrumbText.
/// </summary>
public class Site : System.Web.UI.MasterPage
{
    protected Literal litUser;
    protected Literal litBreadcrumb;

    public string BreadcrumbParent { get; set; }

    public string BreadcrumbChild { get; set; }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        var timeTrack = Session["timeTrackLogic"] as TimeLogic.TimeTrack;
        litUser.Text = HttpUtility.HtmlEncode(timeTrack?.Logic?.EmployeeDetails?.HeaderName ?? string.Empty);

        // Pages set the texts during their Load, which runs before this.
        string breadcrumb = HttpUtility.HtmlEncode(time.track.logic.Resources.Localization.Resx.Home);
        if (!string.IsNullOrEmpty(BreadcrumbParent))
            breadcrumb += " / " + HttpUtility.HtmlEncode(BreadcrumbParent);
        if (!string.IsNullOrEmpty(BreadcrumbChild))
            breadcrumb += " / " + HttpUtility.HtmlEncode(BreadcrumbChild);
        litBreadcrumb.Text = breadcrumb;
    }
}
