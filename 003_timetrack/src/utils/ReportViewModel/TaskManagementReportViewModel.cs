using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Hours-per-task report: the tasks with their totals and the day rows.
    /// </summary>
    public class TaskManagementReportViewModel
    {
        public List<TaskManagementReportTaskViewModel> TaskManagement { get; set; }
        public List<TaskManagementReportRowsViewModel> Rows { get; set; }
    }
}
