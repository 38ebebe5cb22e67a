/*
 * Builds a landscape access-times report from a list of visitor-time rows. The constructor lays
 * out the designer controls, then replaces their fixed captions with localized ones. addReportData
 * may swap in a company logo, shows the current username, reapplies the captions and binds the
 * list as the data source.
 */
namespace time.track;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using log4net;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class XtraReportVisitorsTime : XtraReport
{
	private readonly Logic _logic;

	public XtraReportVisitorsTime(Logic logic)
	{
		InitializeComponent();
		this._logic = logic;
		setLanguage();
	}

	public void addReportData(List<ReportAccessVisitorsTimeDto> reportAccessVisitorsTimeList, string timePeriod, bool brandConfig)
	{

		// A logo lookup failure is only logged, so the report still gets its rows.
		try
		{
			// The logo changes when brandConfig is set or the configured logo is neither default
			// file name. Otherwise the designer's image stays.
			if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
			{
				var imageCompany = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
				// If the first lookup yields no image, a second lookup by the same logo name is
				// tried.
				xrPictureBox1.Image = imageCompany ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
			}
		}
		catch (Exception ex)
		{
			Log.Error($@"addData: " + ex.Message, ex);
		}

		xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
		setLanguage();

		// The bracketed field names in the detail cells resolve against each item in this list.
		this.DataSource = reportAccessVisitorsTimeList;

	}

	private System.Drawing.Bitmap Bytes2Bitmap(byte[] bytes)
	{
		var ms = new System.IO.MemoryStream(bytes);
		return new System.Drawing.Bitmap(ms);
	}

	/// <summary>
	/// Only assigns text, so calling it again just reapplies the same resource strings.
	/// </summary>
	private void setLanguage()
	{
		xrTableCell10.Text = Resx.Number;
		xrTableCell1.Text = Resx.Name;
		xrTableCell6.Text = Resx.Time;
		xrTableCell11.Text = Resx.Entry;
		xrTableCell2.Text = Resx.Device;
		xrTableCell3.Text = Resx.Exit1;

		xrLabel2.Text = Resx.User + ":";
		xrLabel_report.Text = Resx.Report;
		xrLabelReportTitle.Text = Resx.AccessTimes;

		xrLabel_DateHour.Text = Resx.DateHour + ":";
		xrPageInfo.TextFormatString = Resx.Page0Of1;
	}
}
