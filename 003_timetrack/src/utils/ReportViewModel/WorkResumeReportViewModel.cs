using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Attendance statement: every day row, the subsets of days with absences, delays, extra hours
    /// or faults, the employees in each set, and per-employee totals.
    /// </summary>
    public class WorkResumeReportViewModel
    {
        public List<WorkResumeDayViewModel> DayAbsencesViewModel { get; set; }
        public List<WorkResumeDayViewModel> DayDelaysViewModel { get; set; }
        public List<WorkResumeDayViewModel> DayExtraHoursViewModel { get; set; }
        public List<WorkResumeDayViewModel> DayFaultsViewModel { get; set; }
        public List<WorkResumeDayViewModel> DayViewModel { get; set; }
        public List<WorkResumeEmployeeViewModel> SelectedEmployees { get; set; }
        public List<WorkResumeEmployeeViewModel> SelectedEmployeesAbsences { get; set; }
        public List<WorkResumeEmployeeViewModel> SelectedEmployeesDelays { get; set; }
        public List<WorkResumeEmployeeViewModel> SelectedEmployeesExtraHours { get; set; }
        public List<WorkResumeEmployeeViewModel> SelectedEmployeesFaults { get; set; }
        public List<WorkResumeTotalViewModel> Totals { get; set; }
    }
}
