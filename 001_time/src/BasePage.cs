using System.Web.UI;
using time.track.framework;
using time.track.logic;

/// <summary>
/// Base of every portal page. Its members are shortcuts the pages use as their own, read through
/// the TimeTrack object held in session under "timeTrackLogic" (the one BasePageExtended keeps);
/// each yields null (false for BrandConfig) while no TimeTrack is loaded.
/// </summary>
public class BasePage : Page
{
    private TimeLogic.TimeTrack SessionTimeTrack => Session["timeTrackLogic"] as TimeLogic.TimeTrack;

    public Logic Logic => SessionTimeTrack?.Logic;

    public DbMethods DbMethods => SessionTimeTrack?.Logic?.DbMethods;

    public Licence fLicence => SessionTimeTrack?.fLicence;

    public bool BrandConfig => SessionTimeTrack?.BrandConfig ?? false;
}
