using DevExpress.XtraReports.UI;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Microsoft.ApplicationBlocks.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Dynamic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Web;
using System.Web.UI;
using System.Windows;
using time.track.logic.Dtos;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Update Details about abscence
        /// </summary>
        /// <param name="workResume">Work Resume to be updated</param>
        /// <param name="date">Date to update</param>
        /// <param name="listAbsencesOfDay">Absences to add to work resume</param>
        public void UpdateAbsencesInfo(WorkResumeDto workResume, DateTime date, List<AbsenceWithReasonDto> listAbsencesOfDay)
        {
            // builds a string representing absence description
            workResume.AbsenceDescription = string.Join(
                 " | ", // separator
                 listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => string.Format("{0} - {1:D2}:{2:D2}", a.Reason.Name, a.Absence.Hours, a.Absence.Minutes)));

            // builds a string representing the details of absence description
            workResume.AbsenceDescriptionDetails = string.Join(
                 " | ", // separator
                 listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => string.Format("{0} - {1:D2}:{2:D2} ({3})", a.Reason.Name, a.Absence.Hours, a.Absence.Minutes, a.Absence.Comments)));

            // builds a string representing the code of absence description
            workResume.AbsenceDescriptionCode = string.Join(
             " | ", // separator
             listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => a.Reason.Code + " - " + a.Reason.Name));

            // builds a string representing the name of absence description
            workResume.AbsenceDescriptionOnlyName = string.Join(
             " | ", // separator
             listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => a.Reason.Name));

            // updates colors to Work Resume
            DetermineColors(listAbsencesOfDay, workResume, date, new List<MovementDto>());

            // Updates Fault
            workResume.Fault = listAbsencesOfDay.Where(x => x.Reason != null && SharedUtils.IsSystemFault(x.Reason.IdReasons, false)).Count() > 0;

            // Updates workResume
            _logic.Database.UpdateWorkResumeDto(workResume);
        }

        /// <summary>
        /// Gets the day of week of the date, treating holidays according to the parameters
        /// </summary>
        /// <param name="idEmployees">Employee identifier</param>
        /// <param name="date">Date</param>
        /// <returns>Day of week</returns>
        public string GetDayOfWeek(Guid idEmployees, DateTime date)
        {
            // A holiday only changes the day type when HolidayAsNormalDayIfEmployeeHasSchedule is
            // off. With it on, VerifyHolidays is not called at all.
            return SharedUtils.GetDayOhWeek(!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && VerifyHolidays(date, idEmployees), date);
        }

        /// <summary>
        /// Resumes the package hours by week
        /// </summary>
        /// <param name="employee">Employee</param>
        /// <param name="date">Date to resume</param>
        /// <param name="schedule">Employee schedule</param>
        /// <param name="employeeParameters">Employee parameters</param>
        /// <returns>
        /// A boolean flag indicating the success of the operation.
        ///  - Returns <c>false</c> if the operation fails:
        ///    - If the schedule dictionary is <c>null</c>. This checks the process has been interrupted by the user.
        ///  - Returns <c>true</c> if the operation is successful, updates database.
        /// </returns>
        public bool ResumePackageHoursWeek(EmployeeDto employee, DateTime date, ScheduleDto schedule, EmployeeParameterSettings employeeParameters)
        {
            // Defines the start of the week
            DateTime startDate = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
            // endDate ends at 23:59:59, so the loops below, which step from midnight, still
            // include the last day. For example, a Wednesday date gives Monday 00:00:00 to Sunday
            // 23:59:59 of that week.
            DateTime endDate = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);

            // The week runs Monday to Sunday. The switch is needed because DayOfWeek numbers
            // Sunday as 0, so subtracting the enum value would start weeks on Sunday.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    startDate = startDate.AddDays(0);
                    endDate = endDate.AddDays(6);
                    break;
                case DayOfWeek.Tuesday:
                    startDate = startDate.AddDays(-1);
                    endDate = endDate.AddDays(5);
                    break;
                case DayOfWeek.Wednesday:
                    startDate = startDate.AddDays(-2);
                    endDate = endDate.AddDays(4);
                    break;
                case DayOfWeek.Thursday:
                    startDate = startDate.AddDays(-3);
                    endDate = endDate.AddDays(3);
                    break;
                case DayOfWeek.Friday:
                    startDate = startDate.AddDays(-4);
                    endDate = endDate.AddDays(2);
                    break;
                case DayOfWeek.Saturday:
                    startDate = startDate.AddDays(-5);
                    endDate = endDate.AddDays(1);
                    break;
                case DayOfWeek.Sunday:
                    startDate = startDate.AddDays(-6);
                    endDate = endDate.AddDays(0);
                    break;
            }

            TimeSpan weeklyWorkHours = TimeSpan.FromMinutes(schedule.MinutesMinWeekWorkHours);
            // Only the time-of-day part is read, so the tolerance must be under 24 hours.
            TimeSpan toleranceMonthIsento = schedule.ToleranceWeekIsento.TimeOfDay;
            List<Guid> listEmployeesGuid = new List<Guid>() { employee.IdEmployees };
            List<HourPackageResumeDto> listHourPackageResume = _logic.Database.GetHourPackageResumeListDto(listEmployeesGuid, startDate, endDate);
            List<AbsenceWithReasonDto> listAbsences = _logic.Database.GetAbsencesWithReasonListDto(listEmployeesGuid, startDate, endDate, null, 0);
            List<WorkResumeDto> workResumeList = _logic.Database.GetWorkResumeListDto(listEmployeesGuid, startDate, endDate);

            // The weekly target is always split over five days, whatever the schedule. For
            // example, 2400 minutes gives 8 hours per weekday.
            double hourDay = weeklyWorkHours.TotalHours / 5;

            Dictionary<DateTime, ScheduleDto> employeeSchedules = GetSchedulesDictionary(employee.IdEmployees, startDate, endDate);

            // Check if the process has been interrupted by the user
            // if yes, returns false to cancel on the caller method
            if (employeeSchedules == null) return false;

            // Check if weekly starts on last month, packaging hours has already been updated
            if (startDate.Month != date.Month)
            {
                // Leading days of the week with no schedule are skipped until a scheduled day or
                // the given date is reached. Each skipped weekday takes one hourDay off the
                // target. The advanced startDate also becomes the first day of the loop below, so
                // skipped days are not handled twice.
                while ((!employeeSchedules.ContainsKey(startDate) || !employeeSchedules[startDate].EmployeeHasSchedule) && startDate < date)
                {
                    if (startDate.DayOfWeek == DayOfWeek.Monday || 
                        startDate.DayOfWeek == DayOfWeek.Tuesday || 
                        startDate.DayOfWeek == DayOfWeek.Wednesday || 
                        startDate.DayOfWeek == DayOfWeek.Thursday || 
                        startDate.DayOfWeek == DayOfWeek.Friday)
                    {
                        weeklyWorkHours = weeklyWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                    }
                    startDate = startDate.AddDays(1);
                }
            }


            DateTime auxDate2 = startDate;
            while (auxDate2 < endDate)
            {
                // Days missing from the schedule dictionary add no deductions at all.
                if (employeeSchedules.ContainsKey(auxDate2.Date))
                {
                    var schedule1 = employeeSchedules[auxDate2.Date];
                    // On a day covered by a different schedule, only one hourDay is deducted. The
                    // absence, vacation, holiday and reset steps are skipped for that day.
                    if (schedule1.EmployeeHasSchedule && schedule1.IdSchedules.ToString() != schedule.IdSchedules.ToString())
                    {
                        weeklyWorkHours = weeklyWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                        auxDate2 = auxDate2.AddDays(1);
                        continue;
                    }

                    // Verify if there is any HourPackageResume for the current day and if Totals is different from 0
                    HourPackageResumeDto drHourPackageJustMonth = listHourPackageResume.FirstOrDefault(x => x.Date == auxDate2);
                    // The reset only matches records dated at midnight. Daily records inside the
                    // week are zeroed, but the week's own record, dated endDate at 23:59:59, is
                    // left for the add-or-update step below.
                    if (drHourPackageJustMonth != null && drHourPackageJustMonth.Total != 0)
                    {
                        drHourPackageJustMonth.Total = 0;
                        _logic.Database.UpdateHourPackageResumeDto(drHourPackageJustMonth);
                    }

                    string entryWithoutAbsences = GetDayOfWeek(employee.IdEmployees, auxDate2);
                    foreach (AbsenceWithReasonDto absence in listAbsences.Where(x => auxDate2 <= x.Absence.DateOfProccess && x.Absence.DateOfProccess <= auxDate2.AddDays(1).AddSeconds(-1)))
                    {
                        // Absences flagged by IsSystemFault do not reduce the target. The others
                        // count only on day types listed in HourPackageDayToUse. Hours and minutes
                        // are subtracted separately.
                        if (!SharedUtils.IsSystemFault(absence.Reason.IdReasons, true) && employeeParameters.HourPackageDayToUse.Contains(entryWithoutAbsences))
                        {
                            weeklyWorkHours = weeklyWorkHours.Subtract(TimeSpan.FromHours(absence.Absence.Hours));
                            weeklyWorkHours = weeklyWorkHours.Subtract(TimeSpan.FromMinutes(absence.Absence.Minutes));
                        }
                    }

                    // Verify Vacancy
                    WorkResumeDto drWorkResume = workResumeList.FirstOrDefault(x => x.Date == auxDate2);
                    // Each check in this loop deducts on its own. A single day can lose an
                    // absence, a vacation day and a holiday from the target.
                    if (drWorkResume != null && drWorkResume.IsOnVacancies)
                    {
                        if (employeeParameters.HourPackageDayToUse.Contains(entryWithoutAbsences))
                        {
                            weeklyWorkHours = weeklyWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                        }
                    }

                    // Verifica se é Feriado
                    if (auxDate2.DayOfWeek != DayOfWeek.Sunday &&
                        auxDate2.DayOfWeek != DayOfWeek.Saturday &&
                        VerifyHolidays(auxDate2, employee.IdEmployees))
                    {
                        // Weekday holidays deduct a full hourDay whether or not the day type is in
                        // HourPackageDayToUse. Weekends are excluded because hourDay only covers
                        // five days.
                        weeklyWorkHours = weeklyWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                    }
                }
                auxDate2 = auxDate2.AddDays(1);
            }

            // Calcula horas efetivamente trabalhadas no mês
            int workTicks = 0;

            foreach (var drWorkResume in workResumeList)
            {
                // Worked time counts only on day types in HourPackageDayToUse. The cast truncates
                // each day to whole minutes, so 479.9 becomes 479.
                if (employeeParameters.HourPackageDayToUse.Contains(GetDayOfWeek(employee.IdEmployees, drWorkResume.Date)))
                    workTicks += (int)drWorkResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes;
            }

            // A positive value is a surplus and a negative one a deficit. For example, 2460
            // minutes worked against a 2400-minute target gives +60.
            int totalHourPackage = (int)(workTicks - weeklyWorkHours.TotalMinutes);

            // Verifica a tolerância
            if (totalHourPackage > 0 && toleranceMonthIsento.TotalMinutes > 0)
            {
                // The tolerance only reduces a surplus and never turns it negative. A deficit is
                // stored unchanged. For example, +60 with a 15-minute tolerance gives 45, and +10
                // gives 0.
                totalHourPackage = (int)(totalHourPackage - toleranceMonthIsento.TotalMinutes);
                if (totalHourPackage < 0)
                    totalHourPackage = 0;
            }

            // Updates or Adds HourPackageResume
            HourPackageResumeDto drHourPackageResume = listHourPackageResume.FirstOrDefault(x => x.Date == endDate);
            // No record is created for a zero result. An existing record is still updated, even
            // down to zero.
            if (drHourPackageResume == null)
            {
                // Adds new HourPackageResume
                if (totalHourPackage != 0)
                {
                    // The weekly record is dated on the week's Sunday, so UpdateHoursPackageTable
                    // counts it in the month that contains that Sunday. It is only summed there
                    // once both Approved and JustificationByEmployee are true.
                    drHourPackageResume = new HourPackageResumeDto()
                    {
                        IdEmployee = employee.IdEmployees,
                        Total = totalHourPackage,
                        Date = endDate,
                        Day = endDate.Day,
                        Month = endDate.Month,
                        Year = endDate.Year,
                        Approved = employeeParameters.HoursPackageAutomaticallyApproved,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = !employeeParameters.HourPackageNeedEmployeeJustification
                    };
                    _logic.Database.AddHourPackageResumeDto(drHourPackageResume);
                }
            }
            else
            {
                // Updates Existing HourPackageResume
                if (drHourPackageResume.Total != totalHourPackage)
                {
                    // The record is written only when the total changes.
                    drHourPackageResume.Total = totalHourPackage;
                    _logic.Database.UpdateHourPackageResumeDto(drHourPackageResume);
                }
            }

            // Update HourPackageTable
            UpdateHoursPackageTable(employee, date, employeeParameters);

            // The calculation has been completed the caller method can continue to process the next week
            return true;

        }

        /// <summary>
        /// Resumes the package hours by month
        /// </summary>
        /// <param name="employee">Employee</param>
        /// <param name="date">Date to resume</param>
        /// <param name="schedule">Employee schedule</param>
        /// <param name="employeeParameters">Employee parameters</param>
        /// <returns>
        /// A boolean flag indicating the success of the operation.
        ///  - Returns <c>false</c> if the operation fails:
        ///    - If the schedule dictionary is <c>null</c>. This checks the process has been interrupted by the user.
        ///  - Returns <c>true</c> if the operation is successful, updates database.
        /// </returns>

        public bool ResumePackageHoursMonth(EmployeeDto employee, DateTime date, ScheduleDto schedule, EmployeeParameterSettings employeeParameters)
        {
            // Defines the first Day of the month
            DateTime firstDay = new DateTime(date.Year, date.Month, 1, 0, 0, 0);
            // Defines the last day os the month
            DateTime lastDay = firstDay.AddMonths(1).AddSeconds(-1);

            // Calculates the number of work days in the month
            DateTime schedMinMonthWorkHours = schedule.MinMonthWorkHours;
            // MinMonthWorkHours holds a duration stored as a DateTime and read as its distance
            // from a base date. The base is SharedUtils.GetMinimunDate() when the stored year is
            // 2000, otherwise 1 January 2001. For example, a value 6 days 16 hours after the base
            // gives a monthly target of 160 hours.
            DateTime now = schedule.MinMonthWorkHours.Year == 2000 ? SharedUtils.GetMinimunDate() : new DateTime(2001, 1, 1);
            TimeSpan monthWorkHours = schedMinMonthWorkHours - now;
            // Only the time-of-day part is read, so the tolerance must be under 24 hours.
            TimeSpan toleranceMonthIsento = schedule.ToleranceMonthIsento.TimeOfDay;


            // No holidays are passed to BusinessDaysUntil. Holidays are deducted one day at a time
            // in the loop below instead.
            DateTime[] holidays = { };

            // Calculates expected minutes to work per day
            int workDays = Utils.BusinessDaysUntil(firstDay, lastDay, holidays);
            // The monthly target is spread over the weekdays of the month. For example, 160 hours
            // over 20 business days gives 8 hours a day. workDays must be positive: with zero,
            // hourDay becomes infinity or NaN and TimeSpan.FromHours throws.
            double hourDay = monthWorkHours.TotalHours / workDays;

            // Get all employee's schedules on the month
            Dictionary<DateTime, ScheduleDto> employeeSchedules = GetSchedulesDictionary(employee.IdEmployees, firstDay, lastDay);

            // Check if the process has been interrupted by the user
            // if yes, returns false to cancel on the caller method
            if (employeeSchedules == null) return false;


            List<Guid> listEmployeesGuid = new List<Guid>() { employee.IdEmployees };
            List<HourPackageResumeDto> allListHourPackageResume = _logic.Database.GetHourPackageResumeListDto(listEmployeesGuid, firstDay, lastDay);
            List<AbsenceWithReasonDto> allListAbsences = _logic.Database.GetAbsencesWithReasonListDto(listEmployeesGuid, firstDay, lastDay);
            List<WorkResumeDto> allListWorkResume = _logic.Database.GetWorkResumeListDto(listEmployeesGuid, firstDay, lastDay);

            // The loop starts at midnight, and lastDay is 23:59:59, so the last day of the month
            // is included.
            DateTime auxDate = firstDay;  // start in first day of the month
            // While auxDate # defined end
            while (auxDate < lastDay)
            {
                if (employeeSchedules.ContainsKey(auxDate.Date))
                {
                    var schedule1 = employeeSchedules[auxDate.Date];
                    if (schedule1.EmployeeHasSchedule && schedule1.IdSchedules.ToString() != schedule.IdSchedules.ToString())
                    {
                        monthWorkHours = monthWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                        auxDate = auxDate.AddDays(1);
                        continue;
                    }

                    // Verifica se existe algum HourPackageResume para o Dia atual e se Totals é diferente de 0
                    HourPackageResumeDto drHourPackageResume = allListHourPackageResume.FirstOrDefault(x => x.Date == auxDate);
                    if (drHourPackageResume != null && drHourPackageResume.Total != 0)
                    {
                        drHourPackageResume.Total = 0;
                        _logic.Database.UpdateHourPackageResumeDto(drHourPackageResume);
                    }

                    // Verifica as Ausencias
                    var dsAbsences = allListAbsences.Where(x => auxDate <= x.Absence.DateOfProccess && x.Absence.DateOfProccess <= auxDate.AddDays(1).AddSeconds(-1));
                    foreach (AbsenceWithReasonDto absence in dsAbsences)
                    {
                        // Unlike the weekly calculation, absences reduce the monthly target on any
                        // day type.
                        if (!SharedUtils.IsSystemFault(absence.Reason.IdReasons, true))
                        {
                            monthWorkHours = monthWorkHours.Subtract(TimeSpan.FromHours(absence.Absence.Hours));
                            monthWorkHours = monthWorkHours.Subtract(TimeSpan.FromMinutes(absence.Absence.Minutes));
                        }
                    }

                    // Verifica Vacâncias
                    WorkResumeDto drWorkResume = allListWorkResume.FirstOrDefault(x => x.Date == auxDate);
                    if (drWorkResume != null && drWorkResume.IsOnVacancies)
                    {
                        // Vacation days deduct a full hourDay on any day type.
                        monthWorkHours = monthWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                    }

                    // Verifica se é Feriado
                    if (auxDate.DayOfWeek != DayOfWeek.Sunday &&
                        auxDate.DayOfWeek != DayOfWeek.Saturday &&
                        VerifyHolidays(auxDate, employee.IdEmployees.ToString()))
                    {
                        monthWorkHours = monthWorkHours.Subtract(TimeSpan.FromHours(hourDay));
                    }
                }

                auxDate = auxDate.AddDays(1);
            }

            // Calcula horas efetivamente trabalhadas no mês
            int workTicks = 0;

            // All work resumes of the month are counted, with no day-type filter. Each one is
            // truncated to whole minutes.
            foreach (var drWorkResume in allListWorkResume)
            {
                workTicks += (int)drWorkResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes;
            }

            int totalHourPackage = (int)(workTicks - monthWorkHours.TotalMinutes);

            // Verifica a tolerância
            if (totalHourPackage > 0 && toleranceMonthIsento.TotalMinutes > 0)
            {
                totalHourPackage = (int)(totalHourPackage - toleranceMonthIsento.TotalMinutes);
                if (totalHourPackage < 0)
                    totalHourPackage = 0;
            }

            // Updates or Adds HourPackageResume
            HourPackageResumeDto drHourPackageJustMonth = allListHourPackageResume.FirstOrDefault(x => x.Date == lastDay);
            // The monthly record is keyed on lastDay at 23:59:59, which keeps it apart from the
            // daily records reset above.
            if (drHourPackageJustMonth == null)
            {
                // Adds new HourPackageResume
                if (totalHourPackage != 0)
                {
                    drHourPackageJustMonth = new HourPackageResumeDto()
                    {
                        IdEmployee = employee.IdEmployees,
                        Total = totalHourPackage,
                        Date = lastDay,
                        Day = lastDay.Day,
                        Month = lastDay.Month,
                        Year = lastDay.Year,
                        Approved = employeeParameters.HoursPackageAutomaticallyApproved,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = !employeeParameters.HourPackageNeedEmployeeJustification
                    };
                    _logic.Database.AddHourPackageResumeDto(drHourPackageJustMonth);
                }
            }
            else
            {
                // Updates
                if (drHourPackageJustMonth.Total != totalHourPackage)
                {
                    drHourPackageJustMonth.Total = totalHourPackage;
                    _logic.Database.UpdateHourPackageResumeDto(drHourPackageJustMonth);
                }
            }

            // Update HourPackageTable
            UpdateHoursPackageTable(employee, date, employeeParameters);

            // The calculation has been completed the caller method can continue to process the next week
            return true;
        }

        /// <summary>
        /// The monthly balance is built in a fixed order. First comes last month's balance, capped
        /// by the quarter and month pass limits. Then this month's approved results are added, the
        /// sum is capped by HourPackageMaxMonthMinutes, and manual adjustments are added last.
        /// Because adjustments come after the cap, they can push the balance past the maximum.
        /// </summary>
        public void UpdateHoursPackageTable(EmployeeDto employee, DateTime date, EmployeeParameterSettings employeeParameters)
        {
            int oldAccumulatedMonthMinutes = 0;
            // Defines the first Day of the month
            DateTime firstDay = new DateTime(date.Year, date.Month, 1);
            // Defines the last day os the month
            DateTime lastDay = firstDay.AddMonths(1).AddSeconds(-1);

            // Gets all packageHours of the employee in all months

            List<Guid> listEmployees = new List<Guid>() { employee.IdEmployees };
            // All of the employee's months are loaded, and the previous and current months are
            // picked out in memory.
            List<HourPackageDto> listHourPackage = _logic.Database.GetHourPackageListDto(listEmployees);
            List<HourPackageManualAdjustmentDto> listhourPackageManualAdjustment = _logic.Database.GetHourPackageManualAdjustmentListDto(listEmployees, firstDay, lastDay);

            // Initiates the balance from last month
            int hourPackageMaxMonthPassMinutes = 0;

            // Gets the first day of last month
            DateTime lastMonth = date.AddMonths(-1);
            DateTime firstDayLastMonth = new DateTime(lastMonth.Year, lastMonth.Month, 1);
            // Defines the last day os the month
            DateTime lastDayLastMonth = firstDayLastMonth.AddMonths(1).AddSeconds(-1);

            // Balance is cast to int, so any fraction of a minute is dropped.
            HourPackageDto drHourPackageRecord = listHourPackage.FirstOrDefault(x => firstDayLastMonth <= x.Date && x.Date <= lastDayLastMonth);
            if (drHourPackageRecord != null)
            {
                hourPackageMaxMonthPassMinutes = (int)drHourPackageRecord.Balance;

                // Verifies if it is the last month of the quarter
                if (employeeParameters.HourPackageMaxQuarterPass > 0)
                {
                    // The quarter cap applies only when the current month is January, May or
                    // September, that is, to the balance carried over from December, April and
                    // August.
                    if (date.Month == 1 || date.Month == 5 || date.Month == 9)
                    {
                        if (hourPackageMaxMonthPassMinutes > employeeParameters.HourPackageMaxQuarterPass && employeeParameters.HourPackageMaxQuarterPass > 0)
                            hourPackageMaxMonthPassMinutes = employeeParameters.HourPackageMaxQuarterPass;
                    }
                }

                // The month pass cap applies every month, after the quarter cap, so the lower of
                // the two wins. Both caps only limit positive carry-over, and a limit of zero
                // means no limit. A negative balance is carried over in full.
                if (hourPackageMaxMonthPassMinutes > employeeParameters.HourPackageMaxMonthPass && employeeParameters.HourPackageMaxMonthPass > 0)
                    hourPackageMaxMonthPassMinutes = employeeParameters.HourPackageMaxMonthPass;
            }

            // Obtains the total of HourPackage
            List<HourPackageResumeDto> listHourPackageResume = _logic.Database.GetHourPackageResumeListDto(listEmployees, firstDay, lastDay);
            if (listHourPackageResume != null && listHourPackageResume.Count > 0)
            {
                // Only approved, justified records of the hour-package type count. Manual records
                // contribute TotalManual instead of Total. Daily records zeroed by the resume
                // methods add nothing.
                oldAccumulatedMonthMinutes = listHourPackageResume.Where(x => x.Approved && x.IdTypeHourPackageReal == Oids.idTypeHoursPackageRealPackageHours && x.JustificationByEmployee).Sum(x => x.Manual ? (int)x.TotalManual : (int)x.Total);
            }

            // Adds hourPackageMaxMonthPassMinutes to the balance
            oldAccumulatedMonthMinutes += hourPackageMaxMonthPassMinutes;

            // Verify if oldAccumulatedMonthMinutes is greater than hourPackageMaxMonthMinutes and try to update it if it has one month defined
            if (oldAccumulatedMonthMinutes > employeeParameters.HourPackageMaxMonthMinutes && employeeParameters.HourPackageMaxMonthMinutes > 0)
            {
                // For example, a carry-over of 300 plus 500 this month with a maximum of 600 gives
                // 600. A manual adjustment of -60 then leaves 540.
                oldAccumulatedMonthMinutes = employeeParameters.HourPackageMaxMonthMinutes;
            }

            // Gets the total of manual adjustments
            if (listhourPackageManualAdjustment != null && listhourPackageManualAdjustment.Count > 0)
            {
                foreach (var item in listhourPackageManualAdjustment)
                {
                    oldAccumulatedMonthMinutes += item.Balance;
                }
            }

            // Updates HourPackage
            HourPackageDto drHourPackage = listHourPackage.FirstOrDefault(x => firstDay <= x.Date && x.Date <= lastDay);
            // A new balance record is dated on the first of the month, matching the range the
            // lookups search.
            if (drHourPackage == null)
            {
                drHourPackage = new HourPackageDto()
                {
                    IdEmployee = employee.IdEmployees,
                    Date = firstDay,
                    Month = date.Month,
                    Year = date.Year,
                    Balance = oldAccumulatedMonthMinutes
                };
                _logic.Database.AddHourPackageDto(drHourPackage);
            }
            else
            {
                // A new balance is written only when it changes. The date fields are then reset to
                // the first of the month.
                if (drHourPackage.Balance != oldAccumulatedMonthMinutes)
                {
                    drHourPackage.Balance = oldAccumulatedMonthMinutes;
                    // Update Date too
                    drHourPackage.Date = firstDay;
                    drHourPackage.Month = firstDay.Month;
                    drHourPackage.Year = firstDay.Year;
                    _logic.Database.UpdateHourPackageDto(drHourPackage);
                }
            }
        }

        // Atualiza o pacote de horas no bd caso ele não exista
        private int GetTotalHourPackage(EmployeeDto employee, DateTime date, List<HourPackageResumeDto> hourPackageResumeMonthList, int hourPackageMaxMonthMinutes, int hourPackageMaxMonthPass, int hourPackageMaxQuarterPass, int hourPackageMaxMonthMinutesNegative)
        {
            int totalAnterior = 0;
            try
            {
                // Get ListHourPackage for all dates
                List<HourPackageDto> listHourPackage = _logic.Database.GetHourPackageListDto(new List<Guid>() { employee.IdEmployees });

                DateTime firstDay = new DateTime(date.Year, date.Month, 1);
                DateTime lastDay = firstDay.AddMonths(1).AddSeconds(-1);

                // Obtain the Accumulated HourPackage for the current Month
                HourPackageDto drHourPackage = listHourPackage.FirstOrDefault(x => firstDay <= x.Date && x.Date <= lastDay);

                // An existing record for the month is returned as stored, with no caps applied
                // again.
                if (drHourPackage != null)
                {
                    totalAnterior = (int)drHourPackage.Balance;
                }
                else
                {
                    int aux = 0;

                    // Gets the first day of last month
                    DateTime lastMonth = firstDay.AddMonths(-1);
                    DateTime firstDayLastMonth = new DateTime(lastMonth.Year, lastMonth.Month, 1);
                    // Defines the last day os the month
                    DateTime lastDayLastMonth = firstDayLastMonth.AddMonths(1).AddSeconds(-1);

                    // Try to get the data from the table
                    HourPackageDto drHourPackageRecord = listHourPackage.FirstOrDefault(x => firstDayLastMonth <= x.Date && x.Date <= lastDayLastMonth);
                    if (drHourPackageRecord != null)
                    {
                        aux = (int)drHourPackageRecord.Balance;

                        // Verifies if it is the last month of the quarter
                        if (hourPackageMaxQuarterPass > 0)
                        {
                            if (date.Month == 1 || date.Month == 5 || date.Month == 9)
                            {
                                if (aux > hourPackageMaxQuarterPass && hourPackageMaxQuarterPass > 0)
                                    aux = hourPackageMaxQuarterPass;
                            }
                        }

                        if (aux > hourPackageMaxMonthPass && hourPackageMaxMonthPass > 0)
                            aux = hourPackageMaxMonthPass;
                    }

                    // Obtain the sum accumulated by Quarter
                    totalAnterior = hourPackageResumeMonthList.Where(x => x.Approved && x.IdTypeHourPackageReal == Oids.idTypeHoursPackageRealPackageHours && x.JustificationByEmployee).Sum(x => x.Manual ? (int)x.TotalManual : (int)x.Total);

                    // Add to Current
                    totalAnterior += aux;

                    // Verify if totalAnterior is greater than hourPackageMaxMonthMinutes and update it if it has one month defined
                    if (totalAnterior > hourPackageMaxMonthMinutes && hourPackageMaxMonthMinutes > 0)
                    {
                        totalAnterior = hourPackageMaxMonthMinutes;
                    }

                    // The negative floor applies only when set below zero. For example, -900 with
                    // a floor of -600 becomes -600.
                    if (totalAnterior < hourPackageMaxMonthMinutesNegative && hourPackageMaxMonthMinutesNegative < 0)
                    {
                        totalAnterior = hourPackageMaxMonthMinutesNegative;
                    }

                    drHourPackage = new HourPackageDto() { IdEmployee = employee.IdEmployees, Date = firstDay, Month = date.Month, Year = date.Year, Balance = totalAnterior };
                    _logic.Database.AddHourPackageDto(drHourPackage);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, with the client id in front when running in the cloud,
                // and not rethrown. The method then returns whatever totalAnterior held at that
                // point, which may be 0.
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }

            return totalAnterior;
        }

        public void updateHoursPackageTable(string idEmployee, DateTime date)
        {
            // idEmployee must be a valid Guid string, because Guid.Parse throws otherwise. It must
            // also match an employee in AuxiliarTables.Employees.
            EmployeeDto currentEmployee = _logic.AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == Guid.Parse(idEmployee));
            UpdateHoursPackageTable(currentEmployee, date, GetEmployeeParametersDto(currentEmployee));
            return;
        }

        /// <summary>
        /// Verify if work resume date is holiday
        /// </summary>
        /// <param name="idEmployee">Employee identifier</param>
        /// <param name="date">work resume date</param>
        /// <returns>true if is holiday; false if is not.</returns>
        public bool GetHolidayFromWorkResume(DataRow drWorkResume, DateTime date, string idEmployee)
        {
            // A stored isHoliday flag wins. A value that bool.TryParse rejects falls through to
            // VerifyHolidays.
            if (drWorkResume != null && bool.TryParse(drWorkResume["isHoliday"].ToString(), out bool aux))
            {
                return aux;
            }
            else
            {
                // The computed flag is saved only when a row exists, so later calls can read it
                // instead of computing it again.
                bool isHoliday = VerifyHolidays(date, idEmployee);
                // Update workResume holiday flag, only if has a record
                if (drWorkResume != null)
                    _logic.DbMethods.UpdateWorkResumeIsHoliday(drWorkResume["idWorkResume"].ToString(), isHoliday);

                // Method to calculate this holidays is too slow. We are saving it in database from this guy wants to consult
                return isHoliday;
            }
        }

        /// <summary>
        /// Verify if its a holiday
        /// </summary>
        /// <param name="date">day to verify</param>
        /// <param name="idEmployee">Employee</param>
        /// <returns></returns>
        public bool VerifyHolidays(DateTime date, string idEmployee)
        {
            // Guid.Parse throws on a malformed id. Only the holiday flag of the tuple is used, and
            // the half-day part is dropped.
            return VerifyHolidaysWithHalfDay(date, Guid.Parse(idEmployee)).Item1;
        }

        /// <summary>
        /// Verify if its a holiday
        /// </summary>
        /// <param name="date">day to verify</param>
        /// <param name="idEmployee">Employee</param>
        /// <returns></returns>
        public bool VerifyHolidays(DateTime date, Guid idEmployees)
        {
            return VerifyHolidaysWithHalfDay(date, idEmployees).Item1;
        }
    }
}
