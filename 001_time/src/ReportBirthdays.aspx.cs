/*
 * Produces a birthdays report for the date picked and shows it in the web document viewer.
 * Page_Load checks access and sets the date to today on the first request. The generate button
 * loads the rows into ReportBirthdaysList; when there are any, it passes them with the date and
 * the company name to XtraReportBirthdays and opens the result in the viewer.
 */
using time.track;
using time.track.logic;
using time.track.logic.Dtos;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using time.track.logic.Resources.Localization;
using Resx = time.track.logic.Resources.Localization.Resx;
using time.track.utils;
using ReportViewModel = time.track.utils.ReportViewModel;

public partial class ReportBirthdays : BasePageExtended
{
    #region Funcoes

    /// <summary>
    /// The list is read and written through the page's GetSessionValue and SetSessionValue helpers
    /// under a fixed key rather than a field.
    /// </summary>
    public List<ReportViewModel.BirthdaysReportViewModel> ReportBirthdaysList
    {
        get { return GetSessionValue<List<ReportViewModel.BirthdaysReportViewModel>>("ReportBirthdaysList"); }
        set { SetSessionValue("ReportBirthdaysList", value); }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // Access is checked first; without the function right the method returns before the
        // captions or the date are set.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments))
            return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("Birthdays");

            this.ASPxDateEdit1.Date = DateTime.Now;
        }

    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Employees,
                           Resx.Birthdays);

        SetActiveMenuItems("ParentEmployees", "Birthdays");

        PageHeaderLabel.Text = Resx.Birthdays;
        ASPxLabel3.Text = Resx.Month + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        ReportBirthdaysList = ReportsManager.Employee.GetBirthdaysReport(ASPxDateEdit1.Date);

        // With no rows the viewer is hidden, so a report from an earlier click is not left on
        // screen next to the alert.
        if (ReportBirthdaysList == null || ReportBirthdaysList.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        var report = new XtraReportBirthdays(Logic);
        // The date is passed with its time part removed, and the fourth argument is always an
        // empty string here.
        report.AddData(ReportBirthdaysList, ASPxDateEdit1.Date.Date, Logic.Parameters.ParametersDto.CompanyName, "", BrandConfig);

        //Apresentar o report visualizar no viewer web
        ASPxWebDocumentViewer1.Visible = true;
        DevExpress.XtraReports.Web.CachedReportSourceWeb report2 = new DevExpress.XtraReports.Web.CachedReportSourceWeb(report);
        ASPxWebDocumentViewer1.OpenReport(report2);
    }

    #endregion Funcoes
}
