/*
 * Drives the portal's news, notice, chat, about and error pages through a `PortalSession`, which
 * gets pages and posts their forms, and checks the results both in the returned HTML and in the
 * rows read back through `_portal.Database`. The news and notice tests first seed a row tagged
 * with `_tag`, then log in. They issue grid commands as postbacks whose argument carries the row
 * index that `RowIndex` finds in the rendered page. Each later step uses the page returned by the
 * previous post, so the order of calls inside a test matters. `Label` reads integer counters off
 * the About page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DataLayer.Repositories;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;
using static time.track.tests.PortalSession;

namespace time.track.tests
{
    /// <summary>
    /// The news and notice pages, the chat, the about page and the error pages: each test enters
    /// its own rows (names made unique per run) before logging in, so that the session holds them.
    /// </summary>
    [Collection("Portal")]
    public class MessagesOtherTests
    {
        /// <summary>
        /// Prefix of every posted content-control name. Each field name below is this prefix plus
        /// the control's own id.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        /// <summary>
        /// Form field of the employee selection tree on the notice details page. The value posted
        /// is an employee id, which selects that employee as the notice's recipient.
        /// </summary>
        private const string Tree = Main + "SelectionTree$ddNodes$TreeDeps$sel";

        private readonly StartedPortal _portal;
        /// <summary>
        /// Six hex characters of a fresh GUID. xUnit builds a new class instance for each test, so
        /// every test gets its own tag, and its seeded names cannot match rows from other tests or
        /// earlier runs.
        /// </summary>
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// The portal fixture is shared across the "Portal" collection, so all tests here use one
        /// running site and one database.
        /// </summary>
        public MessagesOtherTests(StartedPortal portal)
        {
            _portal = portal;
        }

        [Fact]
        public void NewListRenamesAndDeletesANewsItem()
        {
            // The stop time is the last second of 30 April, so the item stays valid through that
            // whole day.
            var news = new NewDto { Name = "Holiday " + _tag, Start = new DateTime(2025, 4, 1), Stop = new DateTime(2025, 4, 30, 23, 59, 59) };
            // The add fills `news.IdNews`, which the assertions below use to find the row.
            _portal.Database.AddNewDto(news);
            const string grid = Main + "ASPxGridView1";

            var session = new PortalSession().LogIn();
            string page = session.Get("News/NewList.aspx");
            Assert.Contains(news.Name, page);
            Assert.Contains("NewDetails.aspx?idNews=" + news.IdNews, page);

            // "edit|n" puts grid row n into edit mode. n is looked up by the item's name because
            // other rows may sit before it.
            session.PostBack(grid, "edit|" + RowIndex(page, news.Name, "edit"));
            // The "update" command saves the edit row, with editor `ed2` carrying the new name.
            page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = grid, ["__EVENTARGUMENT"] = "update", [grid + "$ed2"] = "Easter " + _tag });
            // The rename is checked in the database, not only in the returned page.
            Assert.Equal("Easter " + _tag, _portal.Database.GetNewDto(news.IdNews).Name);

            // The index is taken again from the page returned by the update, since the renamed row
            // can now sit at another position.
            session.PostBack(grid, "delete|" + RowIndex(page, "Easter " + _tag, "delete"));
            Assert.Null(_portal.Database.GetNewDto(news.IdNews));
            // `session.Page` holds the response of the last postback, here the grid after the
            // delete.
            Assert.DoesNotContain("Easter " + _tag, session.Page);
        }

        [Fact]
        public void NewDetailsAddsANewsItemWithAnHtmlBody()
        {
            // `First` throws unless the seeded data holds a news type named "General".
            NewTypeDto type = _portal.Database.GetAllNewTypeDto().First(t => t.Name == "General");

            var session = new PortalSession().LogIn();
            // The GET loads the form that the following `Post` submits.
            Assert.Contains(type.Name, session.Get("News/NewDetails.aspx"));
            string page = session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxTextBoxName"] = "Canteen " + _tag,
                [Main + "ASPxDateEditStart"] = "2025-05-02",
                [Main + "ASPxDateEditStop"] = "2025-05-09",
                [Main + "ASPxComboBoxType"] = type.IdNewsType.ToString(),
                [Main + "DemoHtmlEditor"] = "<p>The <b>canteen</b> reopens.</p>",
                [Main + "ButtonSave"] = "Save",
            });

            NewDto stored = _portal.Database.GetAllNewDto().Single(n => n.Name == "Canteen " + _tag);
            Assert.Equal("<p>The <b>canteen</b> reopens.</p>", stored.Description);
            Assert.Equal(type.IdNewsType, stored.IdNewsType);
            // Only the date 2025-05-09 was posted, yet the stored stop is 23:59:59 on that day, so
            // the page extends the stop to the end of the day.
            Assert.Equal(new DateTime(2025, 5, 9, 23, 59, 59), stored.Stop);
            Assert.Contains("NewList.aspx", page);
        }

        [Fact]
        public void WarningListChangesTheTitleOpensAndDeletesANotice()
        {
            var warning = new WarningDto { Title = "Drill " + _tag, Description = "Fire drill", PublishDate = new DateTime(2025, 6, 2) };
            _portal.Database.AddWarningDto(warning);
            const string grid = Main + "ASPxGridViewWarnings";

            var session = new PortalSession().LogIn();
            string page = session.Get("Warnings/WarningList.aspx");
            Assert.Contains(warning.Title, page);

            session.PostBack(grid, "edit|" + RowIndex(page, warning.Title, "edit"));
            // Editor `ed1` takes the title and `ed2` the publish date. Both must change for the
            // assertions below to pass.
            page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = grid, ["__EVENTARGUMENT"] = "update", [grid + "$ed1"] = "Evacuation " + _tag, [grid + "$ed2"] = "2025-06-09" });
            WarningDto stored = _portal.Database.GetWarningDto(warning.IdWarnings);
            Assert.Equal("Evacuation " + _tag, stored.Title);
            Assert.Equal(new DateTime(2025, 6, 9), stored.PublishDate);

            // The custom button "processOnServerButtonEdit" makes the server answer with a link to
            // the notice's details page.
            page = session.PostBack(grid, "custombutton|processOnServerButtonEdit|" + RowIndex(page, "Evacuation " + _tag, "custombutton\\|processOnServerButtonEdit"));
            Assert.Contains("WarningDetails.aspx?idWarning=" + warning.IdWarnings, page);

            // The delete row index comes from the page returned by the custom button postback.
            session.PostBack(grid, "delete|" + RowIndex(page, "Evacuation " + _tag, "delete"));
            Assert.Null(_portal.Database.GetWarningDto(warning.IdWarnings));
        }

        [Fact]
        public void WarningDetailsSavesANoticeWithItsDocumentForTheChosenEmployee()
        {
            var city = new CityDto { Name = "City " + _tag };
            // The city is added first because the employee row refers to it through `City`.
            _portal.Database.AddCityDto(city);
            // The random five-digit number is the employee number. `IdDepartment` puts the
            // employee in the seeded department, so the logged-in tree lists them.
            var employee = new EmployeeDto { Number = new Random().Next(10000, 99999), Name = "Reader " + _tag, Enable = true, IdDepartment = Oids.idDepartment, City = city.IdCity };
            _portal.Database.AddEmployeeDto(employee);

            var session = new PortalSession().LogIn();
            Assert.Contains(employee.Name, session.Get("Warnings/WarningDetails.aspx"));
            // A document chosen in the Documents upload is listed, and saved with the notice.
            byte[] agenda = System.Text.Encoding.UTF8.GetBytes("1. Budget");
            // An upload with no other fields. The response lists the file name in the page's
            // document list.
            Assert.Contains("agenda-" + _tag + ".txt", session.PostFile(new Dictionary<string, string>(), Main + "UploadControl", "agenda-" + _tag + ".txt", agenda));
            // A document uploaded and removed again before the save is not stored.
            string draft = session.PostFile(new Dictionary<string, string>(), Main + "UploadControl", "draft-" + _tag + ".txt", agenda);
            Assert.DoesNotContain("draft-" + _tag, session.PostBack(Main + "ASPxGridView1", "delete|" + RowIndex(draft, "draft-" + _tag, "delete")));
            // Saves with the new employee ticked in the tree, so that employee becomes the
            // notice's only recipient.
            string page = session.Post(new Dictionary<string, string>
            {
                [Tree] = employee.IdEmployees.ToString(),
                [Main + "ASPxTextBoxTitle"] = "Meeting " + _tag,
                [Main + "ASPxMemo1"] = "Team meeting at 10:00",
                [Main + "ASPxDateEditDatePublish"] = "2025-07-01",
                [Main + "ButtonSave"] = "Save",
            });

            Assert.Contains("2025-07-01", page);
            // `Single` also proves the save stored exactly one notice with this title.
            WarningDto stored = _portal.Database.GetAllWarningDto().Single(w => w.Title == "Meeting " + _tag);
            Assert.Equal("Team meeting at 10:00", stored.Description);
            EmployeeWarningDto recipient = Assert.Single(_portal.Database.GetEmployeeWarningListDtoByWarning(stored.IdWarnings));
            Assert.Equal(employee.IdEmployees, recipient.IdEmployees);
            // Exactly one stored document, with the agenda's bytes, so the removed draft was not
            // saved.
            Assert.Equal(agenda, Assert.Single(_portal.Database.GetWarningDocumentListDtoByWarning(stored.IdWarnings)).DocumentBytes);
            // Opened again, the notice shows its recipient ticked in the tree.
            string edit = session.Get("Warnings/WarningDetails.aspx?idWarning=" + stored.IdWarnings);
            Assert.Matches("value=\"" + employee.IdEmployees + "\" checked", edit);

            // Another notice opened in a second tab keeps its recipient when this one is saved.
            var other = new WarningDto { Title = "Drill " + _tag, Description = "Fire drill", PublishDate = new DateTime(2025, 7, 2) };
            _portal.Database.AddWarningDto(other);
            _portal.Database.AddEmployeeWarningDto(new EmployeeWarningDto { IdWarnings = other.IdWarnings, IdEmployees = Oids.idEmployee });
            // Opening the other notice changes what the session holds for the details page. This
            // is the second-tab case.
            session.Get("Warnings/WarningDetails.aspx?idWarning=" + other.IdWarnings);
            // Puts the first notice's page back as the current form, so the next post submits its
            // fields.
            session.Page = edit;
            session.Post(new Dictionary<string, string> { [Main + "ButtonSave"] = "Save" });
            Assert.Equal(Oids.idEmployee, Assert.Single(_portal.Database.GetEmployeeWarningListDtoByWarning(other.IdWarnings)).IdEmployees);
            // The recipient row keeps the same `IdEmployeeWarnings`, so saving did not delete and
            // re-add it.
            Assert.Equal(recipient.IdEmployeeWarnings, Assert.Single(_portal.Database.GetEmployeeWarningListDtoByWarning(stored.IdWarnings)).IdEmployeeWarnings);
        }

        [Fact]
        public void ChatAIShowsTheUserInThePageAndInThePopup()
        {
            var session = new PortalSession().LogIn();

            // "Administrator" is the logged-in user's name shown on the chat page.
            Assert.Contains("Administrator", session.Get("Common/ChatAI.aspx"));
            string popup = session.Get("Common/ChatAI.aspx?popup=true");
            Assert.Contains("Administrator", popup);
            // The popup master has no menu.
            Assert.DoesNotContain("Access dashboard", popup);
        }

        [Fact]
        public void AboutShowsTheRefusedLicenceAndCountsTheSentSms()
        {
            var session = new PortalSession().LogIn();
            // The counter is read before adding a row, so the test works however many sent SMS
            // already exist.
            int sentBefore = Label(session.Get("Common/About.aspx"), "ASPxLabelSMSSent");

            // An empty alert row. Only its send date is set below, through SQL.
            var sms = new AlertsSMSDto();
            _portal.Database.AddAlertsSMSDto(sms);
            // Writes `dateSend` directly in the SQLite file at `DatabaseFile`, which marks the row
            // as sent.
            new GenericRepository("Data Source=" + DatabaseFile).UpdateDeleteCustom(
                "UPDATE AlertsSMS SET dateSend = @dateSend WHERE idAlertsSMS = @id", parameters: new { dateSend = DateTime.Now, id = sms.IdAlertsSMS });

            string page = session.Get("Common/About.aspx");
            Assert.Equal(sentBefore + 1, Label(page, "ASPxLabelSMSSent"));
            // The refusing licence grants no SMS, so the available count goes negative.
            Assert.Equal(0, Label(page, "ASPxLabelSMSAcquired"));
            // Available is acquired minus sent. Example: with 3 sent before, sent becomes 4 and
            // available is 0 − 4 = −4.
            Assert.Equal(-(sentBefore + 1), Label(page, "ASPxLabelSMSAvailable"));
            Assert.Equal(0, Label(page, "ASPxLabelUsers"));
            // The licence status label carries the inactive class and the text "inativo".
            Assert.Contains("about_status_inactive\">inativo", page);
            Assert.DoesNotContain("about_status_active", page);
        }

        [Theory]
        [InlineData("Page404.aspx", "404")]
        [InlineData("Page500.aspx", "500")]
        public void ErrorPagesAnswerAVisitorWhoIsNotLoggedIn(string path, string code)
        {
            // A session that has not logged in.
            var session = new PortalSession();
            string page = session.Get(path);

            // The address still ends with the requested path, so the error page is served to the
            // anonymous visitor rather than redirecting.
            Assert.EndsWith(path, session.Address.AbsolutePath);
            Assert.Contains("<h1>" + code + "</h1>", page);
            // The page links back to the site root.
            Assert.Contains("href=\"/\"", page);
        }

        /// <summary>
        /// The portal's SQLite database, under the started site's root.
        /// </summary>
        private string DatabaseFile => Path.Combine(_portal.Root, "001_time", "App_Data", "timetrack.db");

        private static int Label(string page, string id)
        {
            // Finds the element with this id and captures an optional minus and digits up to the
            // next '<'. Example: `id="ASPxLabelSMSSent" class="l">-4<` gives −4. When there is no
            // match the group is empty and `int.Parse` throws.
            return int.Parse(Regex.Match(page, "id=\"" + id + "\"[^>]*>(-?\\d+)<").Groups[1].Value);
        }
    }
}
