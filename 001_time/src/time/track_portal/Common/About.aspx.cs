/*
 * Fills a read-only information page with licence limits, SMS usage, module status and
 * brand-specific links. Page_Load checks access and then calls loadLanguageResources, which reads
 * the licence object and static settings on TimeTrackLogic. The AccessBrand flag picks the logo,
 * the module panel to show and the store and site links. ApplyModuleStatus marks each module label
 * as active or inactive. The page has no IsPostBack check, so every request repopulates it.
 */
using time.track.logic;
using System;
using System.Reflection;
using DevExpress.Web;
using DevExpress.Data;

namespace time.track_portal.Common
{
    public partial class About : BasePageExtended
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // If ValidateUserAccess returns false, the method returns early and no label or link
            // is filled.
            if (!ValidateUserAccess())
                return;

            loadLanguageResources();
        }

        private void loadLanguageResources()
        {

            ASPxLabelUsers.Text = fLicence.UsersLimit.ToString();
            ASPxLabelLogins.Text = fLicence.NumberLoginsCloud.ToString();
            ASPxLabelTerminals.Text = fLicence.DevicesLimit.ToString();
            ASPxLabelVersion.Text = fLicence.Version + ": v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ASPxLabelCopyright.Text = DateTime.Now.Year.ToString() + " Copyright © " + TimeTrackLogic.TitleApplication + " ";
            ASPxLabelHardwareID.Text = time.track.framework.Licence.GetHardwareID();

            int totalSended = Logic.DbMethods.GetTotalOfSMSSended();
            // The quota source depends on UseCloud: NumberSMSCloud when it is true, otherwise
            // NumberSms.
            int totalAcquired = TimeTrackLogic.UseCloud ? fLicence.NumberSMSCloud : fLicence.NumberSms;
            ASPxLabelSMSAcquired.Text = totalAcquired.ToString();
            ASPxLabelSMSSent.Text = totalSended.ToString();
            // The value is not clamped. For example, 100 acquired and 120 sent shows -20.
            ASPxLabelSMSAvailable.Text = (totalAcquired - totalSended).ToString();

            // Configuração condicional da imagem do logo e módulos baseado em AccessBrand
            if (TimeTrackLogic.AccessBrand)
            {
                // Access Track
                aboutLogoImage.Src = "../Content/images/svg/about/access_track.svg";
                aboutLogoImage.Alt = "access.track logo";

                // Only one of the two module containers is visible. Only the labels in the visible
                // set are updated; the other set keeps its markup text.
                modules_container_time.Visible = false;
                modules_container_access.Visible = true;

                // Each label is looked up by its control ID. If FindControl returns null,
                // ApplyModuleStatus leaves the page unchanged.
                ApplyModuleStatus(FindControl("modulo_cloudservice_access"), fLicence.AccessCloud);
                ApplyModuleStatus(FindControl("modulo_visitantes"), fLicence.ModuleVisitors);
                ApplyModuleStatus(FindControl("modulo_desporto"), fLicence.ModuleSport);
                ApplyModuleStatus(FindControl("modulo_api_access"), fLicence.ModuleWS);
            }
            else
            {
                // Time Track
                aboutLogoImage.Src = "../Content/images/svg/about/time_track.svg";
                aboutLogoImage.Alt = "time.track logo";

                modules_container_time.Visible = true;
                modules_container_access.Visible = false;

                ApplyModuleStatus(FindControl("modulo_teletrabalho"), fLicence.ModuleTelework);
                ApplyModuleStatus(FindControl("modulo_gestao_tarefas"), fLicence.ModuleTaskManagement);
                ApplyModuleStatus(FindControl("modulo_cloudservice"), fLicence.AccessCloud);
                ApplyModuleStatus(FindControl("module_automatic_scales"), fLicence.ModuleAutomaticScales);
                ApplyModuleStatus(FindControl("modulo_api"), fLicence.ModuleWS);
                ApplyModuleStatus(FindControl("modulo_dashboardbi"), fLicence.ModuleDashboardBI);
            }

            // Configuração condicional das URLs baseado em AccessBrand
            appStoreUrl.HRef = TimeTrackLogic.AccessBrand ? TimeTrackLogic.AppStoreAccessUrl : TimeTrackLogic.AppStoreUrl;
            // The store links switch on the same AccessBrand flag as the logo. The company and
            // helpdesk links below are the same for both brands.
            googlePlayUrl.HRef = TimeTrackLogic.AccessBrand ? TimeTrackLogic.GooglePlayAccesssUrl : TimeTrackLogic.GooglePlayUrl;
            companyUrl.HRef = TimeTrackLogic.CompanySite;
            helpdeskUrl.HRef = TimeTrackLogic.HelpdeskSite;
            siteUrl.HRef = TimeTrackLogic.AccessBrand ? TimeTrackLogic.SolutionSiteAccess : TimeTrackLogic.SolutionSite;
            
            // Atualizar os texts dos links
            companyUrlText.InnerText = TimeTrackLogic.CompanySite.Replace("https://","");
            helpdeskUrlText.InnerText = TimeTrackLogic.HelpdeskSite.Replace("https://","");
            siteUrlText.InnerText = TimeTrackLogic.SolutionSite.Replace("https://","");
            siteUrlText.InnerText = TimeTrackLogic.AccessBrand ? 
                TimeTrackLogic.SolutionSiteAccess.Replace("https://","") : 
                TimeTrackLogic.SolutionSite.Replace("https://","");
                
            // Atualizar o footer title
            aboutTitleText.InnerText = TimeTrackLogic.FooterApplication + " CloudService";
        }

        /// <summary>
        /// Does nothing for a null control or one that is not an ASPxLabel. Otherwise it sets both
        /// the CSS class pair and the Portuguese text "ativo" or "inativo", so styling and wording
        /// always change together.
        /// </summary>
        private void ApplyModuleStatus(System.Web.UI.Control statusElement, bool isActive)
        {
            if (statusElement != null)
            {
                var label = statusElement as ASPxLabel;
                if (label != null)
                {
                    if (isActive)
                    {
                        label.CssClass = "about_module_status about_status_active";
                        label.Text = "ativo";
                    }
                    else
                    {
                        label.CssClass = "about_module_status about_status_inactive";
                        label.Text = "inativo";
                    }
                }
            }
        }
    }
}
