/*
 * Fills the master page used by popup-style pages: it sets brand visibility and the localized
 * texts of the confirmation prompts and buttons. Page_Load reads the TimeTrack object kept in
 * session and sets each brand literal's visibility from the matching flag. It then requires the
 * logic object, the employee details, the header name and the footer application to be present.
 * Only when all of them are present, and only on a first, non-postback request, does
 * InitializePage copy the resource strings into the literals. An exception anywhere in that path
 * is logged, and the page still renders from its markup.
 */
using System;
using System.Web.UI;

using static time.track.utils.Shared;
using time.track.logic.utils;

namespace time.track
{
    public class Popups : System.Web.UI.MasterPage
    {
        protected SeoMeta SeoMeta;
        protected System.Web.UI.WebControls.Literal LiteralBrandAccess;
        protected System.Web.UI.WebControls.Literal LiteralBrandNexus;
        protected System.Web.UI.WebControls.Literal LiteralBrandCasulo;
        protected System.Web.UI.WebControls.Literal litApproveQuestion;
        protected System.Web.UI.WebControls.Literal litDisapproveQuestion;
        protected System.Web.UI.WebControls.Literal litDeleteQuestion;
        protected System.Web.UI.WebControls.Literal litRefuseQuestion;
        protected System.Web.UI.WebControls.Literal litYes;
        protected System.Web.UI.WebControls.Literal litNo;
        protected System.Web.UI.WebControls.Literal litConfirm;
        protected System.Web.UI.WebControls.Literal litCancel;
        protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        /// <summary>
        /// Each of these properties reads its resource property again on every access instead of
        /// caching a value on the page. InitializePage turns them into literal text.
        /// </summary>
        public string ApproveQuestion => time.track.logic.Resources.Localization.Resx.WantApproveSelectedRecords;
        public string DisapproveQuestion => time.track.logic.Resources.Localization.Resx.AreYouSureYouWantToUnapproveTheSelectedRecords;
        public string DeleteQuestion => time.track.logic.Resources.Localization.Resx.WantDeleteSelectedRecords;
        public string RefuseQuestion => time.track.logic.Resources.Localization.Resx.YouWillFailTheRequestForMissingIntendsToContinue;
        public string Yes => time.track.logic.Resources.Localization.Resx.Yes;
        public string No => time.track.logic.Resources.Localization.Resx.No;
        public string Confirm => time.track.logic.Resources.Localization.Resx.Confirm;
        public string Cancel => time.track.logic.Resources.Localization.Resx.Cancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the session object there is nothing to brand or translate, so every literal
            // keeps the state declared in markup.
            if (Session["timeTrackLogic"] == null)
            {
                return;
            }

            try
            {
                TimeLogic.TimeTrack timeTrackLogic = (TimeLogic.TimeTrack)Session["timeTrackLogic"];
                // Brand visibility is set on every request, postbacks included. It runs before the
                // completeness check below, so it still applies when that check ends the method
                // early.
                this.LiteralBrandAccess.Visible = timeTrackLogic.AccessBrand;
                this.LiteralBrandNexus.Visible = timeTrackLogic.NexusBrand;
                this.LiteralBrandCasulo.Visible = timeTrackLogic.SeltelinBrand;
                if (timeTrackLogic == null || timeTrackLogic.Logic == null || timeTrackLogic.Logic.EmployeeDetails == null ||
                    timeTrackLogic.Logic.EmployeeDetails.HeaderName == null || timeTrackLogic.FooterApplication == null)
                {
                    return;
                }

                // The texts are written only on a first request that also passed the checks above.
                // Postbacks skip this step.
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

        /// <summary>
        /// Copies the eight localized strings one to one into the literals whose names share the
        /// same stem, for example DeleteQuestion into litDeleteQuestion.
        /// </summary>
        private void InitializePage()
        {
            this.litApproveQuestion.Text = this.ApproveQuestion;
            this.litDisapproveQuestion.Text = this.DisapproveQuestion;
            this.litDeleteQuestion.Text = this.DeleteQuestion;
            this.litRefuseQuestion.Text = this.RefuseQuestion;
            this.litYes.Text = this.Yes;
            this.litNo.Text = this.No;
            this.litConfirm.Text = this.Confirm;
            this.litCancel.Text = this.Cancel;
        }
    }
}
