/*
 * Builds a per-employee, per-day calendar of display entries, where each entry is also an
 * EmployeesCalendar instance. GetListEmployeesCalendar picks the employees, loads their schedules,
 * absences and vacations in one call to BuildEmployeesDataToWorkResume, and then walks each day of
 * a range widened by one day on each side. For each day it resolves the schedule, collects
 * absences and vacations that start that day, and checks for public holidays. It then picks
 * colours by a fixed priority and appends one entry. A failure on any single day is logged, and
 * that day is left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedUtils = time.track.logic.utils.SharedUtils;

namespace time.track.logic.Objects
{
    public class EmployeesCalendar
    {
        /// <summary>
        /// Shared by all instances, including the entries created as calendar rows.
        /// </summary>
        protected static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(EmployeesCalendar));
        private readonly Logic _logic;
        public DateTime Date { get; set; }
        public string IdEmployees { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        
        public string IdSchedules { get; set; }
        public string ScheduleName { get; set; }
        public string ScheduleAbbreviation { get; set; }
        public string ScheduleInfo { get; set; }
        
        /// <summary>
        /// True when at least one vacation starts on this entry's day.
        /// </summary>
        public bool OnVacations { get; set; }
        public string VacationsCode { get; set; }
        
        /// <summary>
        /// True when at least one absence starts on this entry's day; ListAbsences then holds one
        /// Absences per such record.
        /// </summary>
        public bool OnAbsences { get; set; }
        public List<Absences> ListAbsences { get; set; }
        
        public bool IsHoliday { get; set; }
        /// <summary>
        /// Final colours after the priority in GetListEmployeesCalendar; black on white when no
        /// case applies.
        /// </summary>
        public string TextColor { get; set; }
        public string BackColor { get; set; }
        
        /// <summary>
        /// Set from the day of the week alone, even when a vacation, absence or holiday colour
        /// wins.
        /// </summary>
        public bool IsWeekend { get; set; }

        /// <summary>
        /// Each row built by GetListEmployeesCalendar receives this same Logic, so rows can serve
        /// as services too.
        /// </summary>
        public EmployeesCalendar(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Returns rows ordered by employee, then by day; an employee whose days all fail
        /// contributes no rows.
        /// </summary>
        public List<EmployeesCalendar> GetListEmployeesCalendar(Guid? idEmployees, DateTime startDate, DateTime endDate)
        {
            _logger.Debug("GetListEmployeesCalendar");

            List<EmployeesCalendar> employeesCalendar = new List<EmployeesCalendar>();

            //Buscar os idEmployees
            List < Guid > employeesId = new List<Guid>();
            // A null or Guid.Empty id means every employee known to AuxiliarTables, not none.
            if (idEmployees.HasValue && !idEmployees.Equals(Guid.Empty))
            {
                employeesId.Add(idEmployees.Value);
            }
            else
            {
                employeesId = _logic.AuxiliarTables.Employees.Select(x => x.IdEmployees).ToList();
            }
            
            //Buscar a informação associada aos utilizadores
            List<EmployeesWorkResumeInformation> employeesInformation = _logic.Core.BuildEmployeesDataToWorkResume(employeesId, startDate, endDate, false);
            
            //Adicionar -1 no dia inicial e +1 no dia final
            startDate = startDate.Date.AddDays(-1);
            // Example: 10 to 12 March gives a first day of 9 March at midnight, and days advance
            // one at a time while below the bound computed from 13 March.
            endDate = SharedUtils.GetEndDay(endDate.AddDays(1));
            // Kept so each employee restarts at the same first day; without the reset below, the
            // second employee would begin past endDate and get no rows.
            DateTime firstDay = startDate;
                
            //Percorrer os utilizadores
            foreach (var employeeInformation in employeesInformation)
            {
                startDate = firstDay;
                while (startDate < endDate)
                {
                    // Both the success path and the catch advance startDate, so a failing day can
                    // never stall the loop.
                    try
                    {
                        //Buscar o schedule
                        var schedule = (employeeInformation != null && employeeInformation.SchedulesDictionary.ContainsKey(startDate.Date) ? employeeInformation.SchedulesDictionary[startDate.Date] : null) ?? new Schedules(_logic, employeeInformation.Employee.IdEmployees.ToString(), startDate, true, true, false, false).SchedulesDto;
                        
                        //Valores Default
                        string textColor = "Black";
                        string backgroud = "White";

                        //Verificar se tem ausências
                        var tmpAbsences = employeeInformation.AbsencesList.Where(x => x.Absence.StartDate >= startDate && x.Absence.StartDate <= SharedUtils.GetEndDay(startDate)).ToList();
                        
                        //Verificar se tem férias
                        var tmpVacations = employeeInformation.VacationsList.Where(x => x.StartDate >= startDate.Date && x.StartDate <= SharedUtils.GetEndDay(startDate)).ToList();
                        
                        //Tem ausências no dia
                        bool onHoliday = tmpAbsences.Count > 0;
                        
                        // Despite its name, onHoliday means an absence starts today; public
                        // holidays are tracked separately in isHoliday.
                        List<Absences> listAbsences = new List<Absences>();
                        if (onHoliday)
                        {
                            foreach (var absence in tmpAbsences)
                            {
                                // Copies absence and reason fields into a new Absences; the
                                // numeric DiscountFromExpectedHours becomes true only when it
                                // equals 1.
                                listAbsences.Add(new Absences(_logic, absence.Absence.IdAbsences.ToString(), absence.Absence.StartDate, absence.Absence.EndDate, absence.Reason.IdReasons.ToString(), absence.Absence.NumberDays, absence.Absence.Hours, absence.Absence.Minutes, absence.Reason.DiscountFromExpectedHours == 1, absence.Reason.CountToEffectiveHours, absence.Reason.DiscountFromCompensatoryBreak, absence.Reason.TextColor, absence.Reason.BackColor, absence.Reason.Name, absence.Reason.Abbreviation, absence.Reason.CountAsDayOff));
                            }
                        }
                        
                        //Verificar se é feriado
                        bool isHoliday = _logic.Core.VerifyHolidays(startDate, employeeInformation.Employee.IdEmployees);
                        
                        //Definir as cores
                        if (tmpVacations.Count > 0)
                        {
                            // Colour priority is vacation, then absence, then public holiday, then
                            // weekend, then the employee's schedule colour; the first match wins.
                            textColor = _logic.Parameters.ParametersDto.VacationsTextColor;
                            backgroud = _logic.Parameters.ParametersDto.VacationsBackColor;
                        }
                        else if (onHoliday)
                        {
                            // Index 0 exists because onHoliday is true only when tmpAbsences had
                            // items, and one Absences was added per item.
                            textColor = listAbsences[0].TextColor;
                            backgroud = listAbsences[0].BackColor;
                        }
                        else if (isHoliday)
                        {
                            textColor = _logic.Parameters.ParametersDto.HolidaysTextColor;
                            backgroud = _logic.Parameters.ParametersDto.HolidaysBackColor;
                        }
                        else if (startDate.DayOfWeek == DayOfWeek.Sunday || startDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            textColor = _logic.Parameters.ParametersDto.WeekendsTextColor;
                            backgroud = _logic.Parameters.ParametersDto.WeekendsBackColor;
                        }
                        else if (schedule.EmployeeHasSchedule)
                        {
                            textColor = schedule.TextColor;
                            backgroud = schedule.Color;
                        }
                        
                        //Adicionar ao calendário
                        EmployeesCalendar ec = new EmployeesCalendar(_logic)
                        {
                            Date = startDate,
                            IdEmployees = employeeInformation.Employee.IdEmployees.ToString(),
                            Name = employeeInformation.Employee.Name,
                            Number = employeeInformation.Employee.Number,
                            IdSchedules = schedule.IdSchedules.ToString(),
                            ScheduleName = schedule.Name,
                            ScheduleAbbreviation = schedule.Abbreviation,
                            ScheduleInfo = Utils.GetStartStopSchedule(schedule),
                            OnVacations = tmpVacations.Count > 0,
                            VacationsCode = _logic.Parameters.ParametersDto.VacationsCode,
                            OnAbsences = onHoliday,
                            ListAbsences = listAbsences,
                            BackColor = backgroud,
                            TextColor = textColor,
                            IsHoliday = isHoliday,
                            IsWeekend = startDate.DayOfWeek == DayOfWeek.Sunday || startDate.DayOfWeek == DayOfWeek.Saturday
                        };
                        // startDate has already been copied into Date above, so advancing here
                        // does not change this row.
                        startDate = startDate.AddDays(1);
                        employeesCalendar.Add(ec);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("Error on GetListEmployeesCalendar", ex);
                        startDate = startDate.AddDays(1);
                    }
                }
            }
                
            return employeesCalendar;
        }
    }
}
