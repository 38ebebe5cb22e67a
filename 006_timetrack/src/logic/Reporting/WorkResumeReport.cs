/*
 * Defines a report type whose constructor only hands the Logic instance to ReportBase.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.utils;
namespace time.track.logic.Reporting
{
    public partial class WorkResumeReport : ReportBase
    {
        /// <summary>
        /// The body is empty; all setup happens in the base constructor.
        /// </summary>
        public WorkResumeReport(Logic logic) : base(logic)
        {
        }
    }
}
