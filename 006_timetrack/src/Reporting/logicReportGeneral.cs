using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using time.track.logic;
using time.track.utils.ReportViewModel;


namespace Reporting
{

    /// <summary>
    /// The daily attendance tables of the chosen employees, taken from the work-resume statement
    /// (WorkResumeReport.GetWorkResumeReport) and handed to the pages as DataTables.
    /// </summary>
    public class logicReportGeneral
    {
        #region ConsultData

        /// <summary>
        /// Fills the eleven tables: every day, then the days with absences, delays, extra hours and
        /// faults; the employees of each of those five sets; and the per-employee totals (filled
        /// only with getResume). The flags after the tables keep the order of GetWorkResumeReport.
        /// Day columns are the view model's properties in camel case (idEmployee, dateStr,
        /// movEntry1, efectiveHours, ...), with Department as depName and ids as text.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop,
            bool showColor, bool showAbsenceDetails, bool showAbsenceCode, bool showAbsenceOnlyName, bool showMovementsDetails, bool showMovementsDetailsInObservations,
            ref DataTable result, ref DataTable absences, ref DataTable delays, ref DataTable extraHours, ref DataTable faults,
            ref DataTable selectedEmployees, ref DataTable employeesAbsences, ref DataTable employeesDelays, ref DataTable employeesExtraHours, ref DataTable employeesFaults,
            ref DataTable totals,
            bool randomId = false, bool getParamExtraHours = false, bool showMovementsOrigin = false, bool showZones = false, bool includeLateOnFault = false,
            bool paramExtraHoursFormatHHmm = false, bool extraHoursSaturdaySundayHolidayHasDayOff = false, bool getResume = false)
        {
            List<Guid> employees = selectedIdEmployees.Cast<object>().Select(x => Guid.Parse(x.ToString())).ToList();
            WorkResumeReportViewModel model = pLogic.ReportsManager.WorkResume.GetWorkResumeReport(employees, searchStart, searchStop,
                showColor, showAbsenceDetails, showAbsenceCode, showAbsenceOnlyName, showMovementsDetails, showMovementsDetailsInObservations,
                randomId, getParamExtraHours, showMovementsOrigin, showZones, includeLateOnFault, paramExtraHoursFormatHHmm,
                extraHoursSaturdaySundayHolidayHasDayOff, getResume);

            result = ToDataTable(model.DayViewModel);
            absences = ToDataTable(model.DayAbsencesViewModel);
            delays = ToDataTable(model.DayDelaysViewModel);
            extraHours = ToDataTable(model.DayExtraHoursViewModel);
            faults = ToDataTable(model.DayFaultsViewModel);
            selectedEmployees = ToDataTable(model.SelectedEmployees);
            employeesAbsences = ToDataTable(model.SelectedEmployeesAbsences);
            employeesDelays = ToDataTable(model.SelectedEmployeesDelays);
            employeesExtraHours = ToDataTable(model.SelectedEmployeesExtraHours);
            employeesFaults = ToDataTable(model.SelectedEmployeesFaults);
            totals = ToDataTable(model.Totals);
            return result;
        }

        /// <summary>
        /// The same tables through out parameters, with the totals given a second time as resume.
        /// Here the movement-origin flag comes seventh and the Saturday/Sunday/holiday day-off
        /// flag third; the other flags keep their places.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop,
            bool showColor, bool showAbsenceDetails, bool showAbsenceCode, bool showAbsenceOnlyName, bool showMovementsDetails, bool showMovementsDetailsInObservations,
            out DataTable result, out DataTable absences, out DataTable delays, out DataTable extraHours, out DataTable faults,
            out DataTable selectedEmployees, out DataTable employeesAbsences, out DataTable employeesDelays, out DataTable employeesExtraHours, out DataTable employeesFaults,
            out DataTable totals, out DataTable resume,
            bool randomId = false, bool getParamExtraHours = false, bool extraHoursSaturdaySundayHolidayHasDayOff = false, bool showZones = false,
            bool includeLateOnFault = false, bool paramExtraHoursFormatHHmm = false, bool showMovementsOrigin = false, bool getResume = false)
        {
            result = absences = delays = extraHours = faults = null;
            selectedEmployees = employeesAbsences = employeesDelays = employeesExtraHours = employeesFaults = totals = null;
            ConsultData(pLogic, selectedIdEmployees, searchStart, searchStop,
                showColor, showAbsenceDetails, showAbsenceCode, showAbsenceOnlyName, showMovementsDetails, showMovementsDetailsInObservations,
                ref result, ref absences, ref delays, ref extraHours, ref faults,
                ref selectedEmployees, ref employeesAbsences, ref employeesDelays, ref employeesExtraHours, ref employeesFaults, ref totals,
                randomId, getParamExtraHours, showMovementsOrigin, showZones, includeLateOnFault, paramExtraHoursFormatHHmm,
                extraHoursSaturdaySundayHolidayHasDayOff, getResume);
            resume = totals;
            return result;
        }

        #endregion

        /// <summary>
        /// One column per public property of T: the name in camel case (Department becomes
        /// depName), Guid values as text so the pages can filter on them, nullable values as their
        /// underlying type.
        /// </summary>
        internal static DataTable ToDataTable<T>(List<T> rows)
        {
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            DataTable table = new DataTable();
            foreach (PropertyInfo property in properties)
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                table.Columns.Add(ColumnName(property.Name), type == typeof(Guid) ? typeof(string) : type);
            }
            foreach (T row in rows ?? new List<T>())
            {
                object[] values = properties.Select(p =>
                {
                    object value = p.GetValue(row);
                    return value == null ? DBNull.Value : value is Guid ? value.ToString() : value;
                }).ToArray();
                table.Rows.Add(values);
            }
            return table;
        }

        private static string ColumnName(string propertyName)
        {
            if (propertyName == "Department")
                return "depName";
            return char.ToLowerInvariant(propertyName[0]) + propertyName.Substring(1);
        }
    }
}
