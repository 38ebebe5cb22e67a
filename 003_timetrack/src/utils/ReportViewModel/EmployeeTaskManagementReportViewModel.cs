using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Hours-by-employee report: the employees with their totals and the day rows.
    /// </summary>
    public class EmployeeTaskManagementReportViewModel
    {
        public List<EmployeeTaskManagementReportTaskViewModel> TaskManagement { get; set; }
        public List<EmployeeTaskManagementReportRowsViewModel> Rows { get; set; }
    }
}
