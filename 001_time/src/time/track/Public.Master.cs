/*
 * Sets up the public master page using the same steps as the popup master, but without the
 * confirmation literals. Page_Load reads the TimeTrack object from session and sets each brand
 * literal's visibility from its flag. It checks that the logic object, employee details, header
 * name and footer application exist, and it calls InitializePage only on a first, non-postback
 * request. Errors along the way are logged rather than thrown, so the page always renders from its
 * markup.
 */
using System;
using System.Web.UI;

using static time.track.utils.Shared;
using time.track.logic.utils;

namespace time.track
{
    public class Public : System.Web.UI.MasterPage
    {
        protected SeoMeta SeoMeta;
        protected System.Web.UI.WebControls.Literal LiteralBrandAccess;
        protected System.Web.UI.WebControls.Literal LiteralBrandNexus;
        protected System.Web.UI.WebControls.Literal LiteralBrandCasulo;
        protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        public string ApproveQuestion => time.track.logic.Resources.Localization.Resx.WantApproveSelectedRecords;
        public string DeleteQuestion => time.track.logic.Resources.Localization.Resx.WantDeleteSelectedRecords;
        public string RefuseQuestion => time.track.logic.Resources.Localization.Resx.YouWillFailTheRequestForMissingIntendsToContinue;
        public string Yes => time.track.logic.Resources.Localization.Resx.Yes;
        public string No => time.track.logic.Resources.Localization.Resx.No;
        public string Confirm => time.track.logic.Resources.Localization.Resx.Confirm;
        public string Cancel => time.track.logic.Resources.Localization.Resx.Cancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no session object the method returns before touching any control, so the brand
            // literals stay as declared in markup.
            if (Session["timeTrackLogic"] == null)
            {
                return;
            }

            try
            {
                TimeLogic.TimeTrack timeTrackLogic = (TimeLogic.TimeTrack)Session["timeTrackLogic"];
                // Visibility is assigned on every request, before the completeness check. A
                // session object that lacks employee details or a footer application still drives
                // the branding.
                this.LiteralBrandAccess.Visible = timeTrackLogic.AccessBrand;
                this.LiteralBrandNexus.Visible = timeTrackLogic.NexusBrand;
                this.LiteralBrandCasulo.Visible = timeTrackLogic.SeltelinBrand;
                if (timeTrackLogic == null || timeTrackLogic.Logic == null || timeTrackLogic.Logic.EmployeeDetails == null ||
                    timeTrackLogic.Logic.EmployeeDetails.HeaderName == null || timeTrackLogic.FooterApplication == null)
                {
                    return;
                }

                // Postbacks, and requests that failed the check above, never reach InitializePage.
                if (!IsPostBack)
                {
                    InitializePage();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Erro ao carregar a MasterPage", ex);
            }
        }

        private void InitializePage()
        {
        }
    }
}
