using System.Text.RegularExpressions;
using time.track.logic.Resources.Localization;
using Xunit;

namespace time.track.tests
{
    [Collection("Portal")]
    public class PortalTests
    {
        [Fact]
        public void TheSeededAdministratorLogsInAndReachesTheHomePage()
        {
            var session = new PortalSession().LogIn("admin", "admin");

            Assert.Equal(StartedPortal.Url + "Common/DashboardStack.aspx", session.Address.ToString());
            Assert.Contains("Administrator", session.Page);
            Assert.Contains("<div class=\"breadcrumb\">Home</div>", session.Page);
            Assert.Contains("news_container", session.Page);
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndLeavesNoAccess()
        {
            var session = new PortalSession().LogIn("admin", "not-the-password");

            Assert.Equal(StartedPortal.Url + "Login.aspx", session.Address.ToString());
            Assert.Contains("User not found", session.Page);

            // With the same session the home page still sends the user to the login page.
            session.Get("Common/DashboardStack.aspx");
            Assert.StartsWith(StartedPortal.Url + "Login.aspx?ReturnUrl=", session.Address.ToString());
        }

        [Fact]
        public void ARefusedPageLoadsTheScriptThatShowsItsRefusal()
        {
            var session = new PortalSession().LogIn();
            string page = session.Get("Configurations/ServiceList.aspx");

            Assert.Contains("Swal.fire(", page);
            string script = Regex.Match(page, "<script src=\"/([^\"]*sweetalert2[^\"]*)\"").Groups[1].Value;
            Assert.NotEmpty(script);
            Assert.Contains("this.Swal=", session.Get(script));
        }

        [Fact]
        public void AMissingPageAnswersWithThePortalsNotFoundPage()
        {
            var session = new PortalSession().LogIn();
            session.Get("Common/NoSuchPage.aspx");

            Assert.StartsWith(StartedPortal.Url + "Page404.aspx", session.Address.ToString());
            Assert.Contains(Resx.PageNotFound, session.Page);
        }
    }
}
