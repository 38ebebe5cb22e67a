using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.utils.ReportViewModel;


namespace Reporting
{

    /// <summary>
    /// The timesheet of the chosen employees: their days, the employees and their totals, taken
    /// from the work-resume statement with the totals asked for.
    /// </summary>
    public class logicReportTimesheet
    {
        #region ConsultData

        /// <summary>
        /// The three tables are replaced on every call; they have the columns of the matching
        /// logicReportGeneral tables (result: one row per employee and day, selectedEmployees: one
        /// row per employee, totalEmployees: one row of totals per employee).
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees, ref DataTable totalEmployees)
        {
            List<Guid> employees = selectedIdEmployees.Cast<object>().Select(x => Guid.Parse(x.ToString())).ToList();
            WorkResumeReportViewModel model = pLogic.ReportsManager.WorkResume.GetWorkResumeReport(employees, searchStart, searchStop,
                pLogic.Parameters.ParametersDto.ShowAbsencesColor, getResume: true);
            result = logicReportGeneral.ToDataTable(model.DayViewModel);
            selectedEmployees = logicReportGeneral.ToDataTable(model.SelectedEmployees);
            totalEmployees = logicReportGeneral.ToDataTable(model.Totals);
            return result;
        }

        #endregion
    }
}
