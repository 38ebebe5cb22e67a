/*
 * Lists system audit entries for a date range in a document viewer report. The first load sets
 * both dates to today and creates the four-column result table. The generate click records its own
 * audit entry, validates the range, and refills that table from GetSystemAuditByDate with a
 * language-matched description and a resolved name per row. It then calls GenerateReport, which
 * either alerts that there is no data or opens a SystemAuditXtraReport; because both methods share
 * the result table, the refill must come first.
 */
using System;
using System.Data;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DataLayer;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using DevExpress.XtraReports.Web;

namespace time.track
{
    public partial class ReportSystemAudit : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected ASPxImage PageHeaderImage;
        protected ASPxLabel PageHeaderLabel;
        protected ASPxButton ASPxButtonReport;
        protected ASPxLabel ASPxLabel3;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        #region Events

        /// <summary>
        /// Requires the audit-report function. Labels are set on every request, while the dates and
        /// the result table are set only on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsAudit)) { return; }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ReportSystemAudit");

                ASPxDateEdit1.Date = System.DateTime.Now;
                ASPxDateEdit2.Date = System.DateTime.Now;

                // This column layout must match the one rebuilt in the click handler, because rows
                // are added by position as date, description, name and app.
                dtResult9 = new System.Data.DataTable();
                dtResult9.Columns.Add("date", typeof(string));
                dtResult9.Columns.Add("description", typeof(string));
                dtResult9.Columns.Add("name", typeof(string));
                dtResult9.Columns.Add("app", typeof(string));
            }
        }

        #endregion Events

        #region LoadData

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Reports, Resx.Audit);
            SetActiveMenuItems("ParentReports", "ReportSystemAudit");

            PageHeaderLabel.Text = Resx.Audit;
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.GenerateReport;
        }

        private void GenerateReport()
        {
            // With no rows the viewer is hidden and an info alert is shown instead of a report.
            if (dtResult9 == null || dtResult9.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            SystemAuditXtraReport xtraReport = new SystemAuditXtraReport(TimeTrackLogic.Logic);
            // The period caption joins the short start date, the localized word for "to" and the
            // short end date.
            xtraReport.addReportData(dtResult9, ASPxDateEdit1.Date.Date.ToShortDateString() + " " + Resx.To + " " + ASPxDateEdit2.Date.Date.ToShortDateString(), TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;

            CachedReportSourceWeb source = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(source);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The consultation is written to the system audit in four languages before the date
            // check, so a rejected range is still recorded.
            string msgPT = String.Format(Shared.Rm_GetString("ConsultReport6", "PT"), Shared.Rm_GetString("ReportSystemAudit", "PT"), ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string msgEN = String.Format(Shared.Rm_GetString("ConsultReport6", "EN"), Shared.Rm_GetString("ReportSystemAudit", "EN"), ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string msgFR = String.Format(Shared.Rm_GetString("ConsultReport6", "FR"), Shared.Rm_GetString("ReportSystemAudit", "FR"), ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string msgES = String.Format(Shared.Rm_GetString("ConsultReport6", "ES"), Shared.Rm_GetString("ReportSystemAudit", "ES"), ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", msgPT, msgEN, msgFR, msgES, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // Existing rows are cleared for reuse; if the table is missing, it is recreated with
            // the same four columns.
            dtResult9?.Rows.Clear();
            if (dtResult9 == null)
            {
                dtResult9 = new System.Data.DataTable();
                dtResult9.Columns.Add("date", typeof(string));
                dtResult9.Columns.Add("description", typeof(string));
                dtResult9.Columns.Add("name", typeof(string));
                dtResult9.Columns.Add("app", typeof(string));
            }

            // Quoted id filter: the own id for self-only roles, all enabled employees joined as
            // 'a', 'b' for other non-admins, and left empty for admins.
            string employees = "";

            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                employees = string.Format("'{0}'", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
            }
            else if (!TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin)
            {
                foreach (EmployeeAggregateDto employeeAgregate in EmployeeDetails.EmployeeEnabledList)
                {
                    employees += (employees == "" ? String.Format("'{0}'", employeeAgregate.IdEmployees.ToString()) : String.Format(", '{0}'", employeeAgregate.IdEmployees.ToString()));
                }
            }

            // The end bound is the end date plus one day minus one second, which is 23:59:59 on
            // that date, so the whole last day is included.
            DataTable dtAudit = TimeTrackLogic.Logic.DbMethods.GetSystemAuditByDate(ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), employees, -1);
            if (dtAudit != null)
            {
                foreach (DataRow dr in dtAudit.Rows)
                {
                    DateTime date = Convert.ToDateTime(dr["date"]);
                    // Dates are stored as yyyy-MM-dd HH:mm:ss text because the result column is a
                    // string.
                    string dtStr = date.ToString("yyyy-MM-dd HH:mm:ss");
                    string name = dr["name"].ToString();
                    string app = dr["app"].ToString();

                    // The name falls back to nameUser, and then to username, while it is still
                    // empty.
                    if (name == "")
                        name = dr["nameUser"].ToString();

                    if (name == "")
                        name = dr["username"].ToString();

                    string description;
                    // The language is tested in the order ES, FR, EN, by suffix or by culture
                    // text, with en-gb also counting as EN. Any other value, such as pt-PT, gets
                    // the Portuguese description.
                    if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
                    {
                        description = dr["descriptionES"].ToString();
                    }
                    else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
                    {
                        description = dr["descriptionFR"].ToString();
                    }
                    else if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
                    {
                        description = dr["descriptionEN"].ToString();
                    }
                    else
                    {
                        description = dr["descriptionPT"].ToString();
                    }

                    dtResult9.Rows.Add(dtStr, description, name, app);
                }
            }

            GenerateReport();
        }

        #endregion LoadData
    }
}
