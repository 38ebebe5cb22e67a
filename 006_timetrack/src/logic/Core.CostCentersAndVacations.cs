/*
 * Decides which extra-hours types apply to an employee, whether a date is a working day, which
 * cost center a day's time movements are charged to, and checks and stores vacation requests.
 * HandleEmployeesCostCenterAllocation writes the cost center chosen by GetCostCenterAllocation,
 * one row per employee per day. SaveNewVacations runs overlap, department-limit, balance and
 * half-day checks first. It then writes new rows or updates one row, records approvals and
 * tracking requests, can recalculate the affected days, and refreshes the year's vacation summary.
 * The private overlap helpers and GetHalfDayStarEndDate feed those checks, and all database work
 * goes through _logic.DbMethods.
 */
using DataLayer;
using log4net.Repository.Hierarchy;
using Microsoft.ApplicationBlocks.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using time.track.logic.Dtos;
using static time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Returns the types table together with a flag that is true only when a country-specific
        /// list was found and had rows; the per-employee list and the all-types fallback both leave
        /// the flag false.
        /// </summary>
        public (bool, DataTable) GetExtraHoursType(Guid idEmployees, EmployeeParameterSettings employeeParameters, string idCountry)
        {
            bool foundType = false;
            DataTable types;

            // When the employee's parameters allow different extra-hours types, the employee's own
            // list is used and the country is not looked at.
            if (employeeParameters.DifferentTypeExtraHours)
            {
                types = _logic.DbMethods.GetEmployeesTypeExtraHours(idEmployees.ToString());
            }
            else
            {
                // For this one fixed country id the full list is returned directly, with no
                // country query and the flag left false.
                if (idCountry == "45eebe60-f844-40e1-92d5-c1cc1527b450")
                {
                    types = _logic.DbMethods.GetAllTypeExtraHours();
                }
                else
                {
                    types = _logic.DbMethods.GetTypeExtraHoursByCountry(idCountry);

                    // A null or empty country result falls back to all types with foundType still
                    // false, so the caller can tell a fallback from a real country match.
                    if (types == null || types.Rows.Count == 0)
                    {
                        types = _logic.DbMethods.GetAllTypeExtraHours();
                    }
                    else
                        foundType = true;

                }
            }

            return (foundType, types);
        }

        /// <summary>
        /// True only when the employee has a schedule on the date and the date is not a holiday,
        /// vacation or absence. The schedule is passed by ref: when the caller passes null it is
        /// built here and handed back, so the caller can reuse it for later checks.
        /// </summary>
        public bool EmployeeHasScheduleAndIsNotHolidaysVacationOrAbsence(DateTime date, string idEmployees, ref Schedules schedule)
        {

            if (schedule == null)
            {
                schedule = new Schedules(this._logic, idEmployees, date, true);
            }

            // A day without a schedule is rejected before the holiday, vacation and absence
            // lookups run.
            if (schedule == null || !schedule.SchedulesDto.EmployeeHasSchedule)
                return false;

            bool isHoliday = VerifyHolidays(date, idEmployees);
            bool isOnVacations = IsEmployeeOnVacations(idEmployees, date, out _);
            // The absence check gets the schedule's start and end of day and its Isento flag, so
            // absences are judged against that schedule's working window.
            bool isOnAbsence = IsEmployeeOnAbsenceForDate(idEmployees, date, out _, schedule.SchedulesDto.StartOfDay,
                schedule.SchedulesDto.EndOfDay, schedule.SchedulesDto.Isento);

            return (!isHoliday && !isOnVacations && !isOnAbsence);
        }

        /// <summary>
        /// Keeps one cost-center allocation row per employee per day, spanning date.Date to
        /// SharedUtils.GetEndDay(date). The row is created when none exists. An existing row is
        /// overwritten only when it is not flagged manualChange, so manual edits survive a
        /// recalculation.
        /// </summary>
        public void HandleEmployeesCostCenterAllocation(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime date, List<MovementDto> todayTimeMovementsList, string idEmployee)
        {
            DataTable dataTable = _logic.DbMethods.GetEmployeesCostCenterAllocation(idEmployee, date.Date, SharedUtils.GetEndDay(date));
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                this._logic.DbMethods.AddEmployeesCostCenterAllocation(idEmployee, this.GetCostCenterAllocation(employeesWorkResumeInformation, todayTimeMovementsList), date.Date,
                    SharedUtils.GetEndDay(date), 0, false, true);
            }
            else
            {

                // Only the first row returned for the day is read or updated; any further rows for
                // that day are left untouched.
                DataRow dataRow2 = dataTable.Rows[0];
                // With false given as the fallback value, a row whose flag does not read as true
                // is treated as automatic and is updated.
                bool manualChange = SharedUtils.GetBool(dataRow2["manualChange"], false);
                if (!manualChange)
                {
                    this._logic.DbMethods.UpdateEmployeesCostCenterAllocation(dataRow2["id"].ToString(), idEmployee, this.GetCostCenterAllocation(employeesWorkResumeInformation, todayTimeMovementsList), date.Date,
                        SharedUtils.GetEndDay(date), 0, false, true);
                }
            }
        }

        /// <summary>
        /// Chooses a cost center in this order: the employee's fixed one, else the most frequent
        /// one among the day's movement devices, else the employee's stored cost center. The
        /// hard-coded id is returned when none of these yields a value.
        /// </summary>
        public string GetCostCenterAllocation(EmployeesWorkResumeInformation employeesWorkResumeInformation, List<MovementDto> todayTimeMovementsList)
        {
            // Default result, also returned when an exception is caught before any other value has
            // been assigned.
            string idCostCenter = "623e6c22-5f51-469d-851e-818b95d5bf32";

            try
            {
                if (employeesWorkResumeInformation.Employee.FixedCostCenter)
                {
                    idCostCenter = employeesWorkResumeInformation.Employee.IdCostCenter.ToString();
                }
                else
                {

                    // When there are movements, only the devices decide; the employee's stored
                    // cost center is read only when the list is empty.
                    if (todayTimeMovementsList.Count > 0)
                    {
                        Dictionary<Guid, int> costCenterCount = new Dictionary<Guid, int>();

                        foreach (MovementDto row in todayTimeMovementsList)
                        {
                            // Movements whose Device equals Oids.idDevices are skipped and not
                            // counted.
                            if (row.Device != Oids.idDevices)
                            {
                                // Devices are looked up in the cached AuxiliarTables.Devices list;
                                // a movement whose device is not in that list adds nothing to the
                                // count.
                                DeviceDto device = this._logic.AuxiliarTables.Devices.FirstOrDefault(x => x.IdDevices == row.Device);

                                if (device != null)
                                {
                                    Guid costCenterUsed = device.IdCostCenterAffectation;
                                    // When the device's affectation equals Oids.idCostCenter, the
                                    // device's own IdCostCenter is counted; any other affectation
                                    // id is counted as it is.
                                    Guid costCenterToUse = costCenterUsed == Oids.idCostCenter ? device.IdCostCenter : costCenterUsed;

                                    if (!costCenterCount.ContainsKey(costCenterToUse))
                                        costCenterCount[costCenterToUse] = 0;

                                    costCenterCount[costCenterToUse]++;
                                }
                            }
                        }

                        // If there are movements but none of them maps to a device, the dictionary
                        // stays empty and the default id is returned; the stored employee cost
                        // center is not consulted in that case.
                        if (costCenterCount.Count > 0)
                        {
                            // The most frequent cost center wins: devices mapping to A, A, B give
                            // A=2, B=1, and A is chosen. On a tie, the winner depends on the
                            // dictionary's enumeration order.
                            Guid result = costCenterCount.OrderByDescending(kv => kv.Value).First().Key;
                            idCostCenter = result.ToString();
                        }
                    }
                    else
                    {
                        DataTable employeeCostCenter = _logic.DbMethods.GetEmployeesCostCenter(employeesWorkResumeInformation.Employee.IdEmployees.ToString());

                        if (employeeCostCenter != null && employeeCostCenter.Rows.Count > 0)
                        {
                            // Only the first row of the employee's stored cost centers is used.
                            idCostCenter = employeeCostCenter.Rows[0]["idCostCenter"].ToString();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and idCostCenter is returned with whatever value it held
                // when the exception was thrown.
                _logic.LogExceptions("", ex, MethodBase.GetCurrentMethod().Name);
            }
            return idCostCenter;
        }

        /// <summary>
        /// Records a new vacation request (insert true) or edits an existing one. Returns -1 for an
        /// overlapping vacation, -2 for overlapping absences when idTypeVac is "0", -3 for a
        /// department limit breach, -4 when no day counts, -5 or -7 when the balance is too low, -6
        /// for absences in a half-day window, -8 for a failed update, 2 when some days fell inside
        /// a blocking contract, and 1 otherwise. An exception is logged and yields -8.
        /// </summary>
        public int SaveNewVacations(string idVacation, string idEmployee, string empNumber, DateTime startDate,
            DateTime endDate, string comm, bool insert, string idTypeVac)
        {
            // Holds the counted days. A one-day request becomes 0.5 for a half-day type.
            double numberOfDays;
            try
            {
                //Verifica se ja existe ferias na data inserida
                if (this.alreadyExists(startDate, endDate, idEmployee))
                    return -1;

                //Verifica se ja tem ausencias na data inserida
                if (this.alreadyExistsAbsences(idEmployee, startDate, endDate) && idTypeVac == "0")
                    return -2;

                // The department limit is checked only when the LimitDepartmentVacations parameter
                // is positive.
                if (this._logic.Parameters.ParametersDto.LimitDepartmentVacations > 0)
                {
                    DataTable dtEmpDep = this._logic.DbMethods.GetEmployeeDepartment(idEmployee);
                    if (dtEmpDep != null && dtEmpDep.Rows.Count > 0)
                    {
                        DataTable dtDepVac = this._logic.DbMethods.GetVacationsByDepartment(dtEmpDep.Rows[0]["idDepartment"].ToString(), startDate, endDate);
                        // The check applies only when the department already has more vacation
                        // rows in the period than the limit. It then returns -3 as soon as one of
                        // those rows belongs to a different employee. Example: with a limit of 2
                        // and three rows, one of them another employee's, the result is -3.
                        if (dtDepVac != null && dtDepVac.Rows.Count > this._logic.Parameters.ParametersDto.LimitDepartmentVacations)
                            //Considera apenas os dias em que já foram efetuados pedidos
                            foreach (DataRow drDepVac in dtDepVac.Rows)
                            {
                                if (drDepVac["idEmployees"].ToString() != idEmployee)
                                {
                                    return -3;
                                }
                            }
                    }
                }

                //Verifica o número de dias que o a pessoa está a solicitar
                numberOfDays = Utils.CalculateNumbDaysVacations(this._logic, idEmployee, startDate, endDate, idTypeVac);
                // A request that counts exactly one day is narrowed to a half-day window by
                // GetHalfDayStarEndDate, using startDate as the day. For the one type id compared
                // below the count stays 1; every other type counts 0.5.
                if (numberOfDays == 1)
                {
                    this.GetHalfDayStarEndDate(out startDate, out endDate, idTypeVac, idEmployee, startDate);

                    if (idTypeVac != "146ed7d9-3108-4b71-a3e1-7cef7698e43a")
                        numberOfDays = 0.5;
                }

                //Se não tem nenhum dia a contar quer dizer que nao existe horario esse dia ou esta de ferias ou é feriado
                if (numberOfDays <= 0)
                    return -4;

                //Obtem todos os horarios para todos os dias calculados
                var schedules =
                    this.GetSchedulesDictionary(Guid.Parse(idEmployee), startDate.AddDays(-1), SharedUtils.GetEndDay(endDate.AddDays(1)), false);

                // Verifica se ainda ha ferias por marcar este ano
                DataTable vacYearResume =
                    this._logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                // When the start year has no summary row, it is calculated and read again. The
                // balance reads below take Rows[0], so they rely on this second read returning a
                // row.
                if (vacYearResume.Rows.Count < 1)
                {
                    this._logic.Core.CalcVacationsResume(idEmployee, startDate.Year);
                    vacYearResume = this._logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                }

                //Obtem as contrataçoes do funcionario para saber se podeadicionarferias nesse periodo
                DataTable employeeContracts = this._logic.DbMethods.GetEmployeesNotAllowVacations(idEmployee);

                DataTable dt = this._logic.DbMethods.getEmployee(idEmployee);

                // Insert path: checks the balance, works out any half-day window, then stores one
                // row per eligible day.
                if (insert)
                {
                    double total = Convert.ToDouble(vacYearResume.Rows[0]["total"]);
                    double older = Convert.ToDouble(vacYearResume.Rows[0]["older"]);
                    double used = Convert.ToDouble(vacYearResume.Rows[0]["used"]);
                    // Example: total 22, older 3 and used 10 give 15 available, so a 16-day
                    // request returns -5.
                    double available = total + older - used;

                    if (numberOfDays > available)
                        return -5;

                    // Holds the return code of the last addEmployeeVacations call; it stays 0 when
                    // the loop stores no day.
                    var result = 0;

                    //Se for meio dia
                    if (numberOfDays < 1)
                    {
                        // For the two half-day type ids, the window set by GetHalfDayStarEndDate
                        // is rebuilt from the start day's schedule. The absence check that follows
                        // (-6) runs over the final window.
                        if (schedules.ContainsKey(startDate.Date))
                        {
                            ScheduleDto schedule = schedules[startDate.Date];
                            if (schedule.EmployeeHasSchedule)
                            {
                                DateTime minWorkHours = schedule.MinWorkHours;
                                // Only the whole hours of MinWorkHours are halved, with integer
                                // division: 8:00 gives 4 and 7:30 gives 3.
                                int hourToADD = Convert.ToInt32(minWorkHours.Hour) / 2;
                                if (schedule.Isento)
                                {
                                    if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185") //SEGUNDA METADE DO DIA
                                    {
                                        // An Isento schedule gets fixed windows. With MinWorkHours
                                        // 8:00 the second half is 14:00–18:00 and the first half
                                        // is 9:00–13:00.
                                        startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 14, 0, 0);
                                        endDate = startDate.AddHours(hourToADD);
                                    }
                                    else if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f") //PRIMEIRA METADE DO DIA
                                    {

                                        startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 9, 0, 0);
                                        endDate = startDate.AddHours(hourToADD);
                                    }

                                }
                                else
                                {
                                    // With breaks, the first break in the list splits the day. The
                                    // second half runs from the break's entry to the schedule's
                                    // exit, and the first half runs from the schedule's entry to
                                    // the break's exit.
                                    if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
                                    {
                                        var firtsBreak = schedule.BreaksList.FirstOrDefault();
                                        var startBreak = firtsBreak.EntryHourDate;
                                        var exitBreak = firtsBreak.ExitHourDate;

                                        if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185") //SEGUNDA METADE DO DIA
                                        {
                                            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startBreak.Hour, startBreak.Minute, startBreak.Second);
                                            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                        }
                                        else if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f") //PRIMEIRA METADE DO DIA
                                        {
                                            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, exitBreak.Hour, exitBreak.Minute, exitBreak.Second);
                                        }

                                    }
                                    else
                                    {
                                        if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185") //SEGUNDA METADE DO DIA
                                        {
                                            // Without breaks the half is measured with hourToADD.
                                            // For entry 9:00, exit 18:00 and MinWorkHours 8:00,
                                            // the first half is 9:00–13:00 and the second half is
                                            // 14:00–18:00.
                                            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, schedule.ExitHourDate.Hour - hourToADD, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                        }
                                        else if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f") //PRIMEIRA METADE DO DIA
                                        {
                                            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, schedule.EntryHourDate.Hour + hourToADD, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                        }
                                    }
                                }
                            }
                        }

                        //antes de adicionar  à db, verificar se ha ausencias neste periodo
                        if (this.alreadyExistsAbsences(idEmployee, startDate, endDate))
                            return -6;
                    }

                    // Set when any day falls inside a contract from GetEmployeesNotAllowVacations.
                    // Those days are not stored, and the method ends with 2 instead of 1.
                    bool isVacationIncontract = false;

                    // Walks whole days while date <= endDate, so a half-day window inside one day
                    // is visited once. Days outside a contract are stored only when
                    // VacationsWithoutSchedule is on, or when the day has a schedule and is not a
                    // holiday.
                    for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
                    {
                        // DataTable.Select filter using dates formatted by Utils.DateTimeToString;
                        // a contract covers the day when its range includes the loop's full date
                        // value, time of day included.
                        var contractsOnDate = employeeContracts.Select($"startDate <= '{Utils.DateTimeToString(date)}' AND endDate >= '{Utils.DateTimeToString(date)}' ");
                        if (contractsOnDate.Length > 0)
                        {
                            isVacationIncontract = true;
                        }
                        else if (this._logic.Parameters.ParametersDto.VacationsWithoutSchedule || (schedules.ContainsKey(date.Date) && schedules[date.Date].EmployeeHasSchedule && !this._logic.Core.VerifyHolidays(date, idEmployee)))
                        {
                            bool approvalVacations = true;
                            // Users with AdminApprovalBool are approved directly. Others go
                            // through CheckApprovedOrNot, which gets "-1" because the request has
                            // no id yet.
                            if (!_logic.EmployeeDetails.User.AdminApprovalBool)
                            {
                                approvalVacations = _logic.Core.CheckApprovedOrNot("vacations", "-1",
                                _logic.EmployeeDetails.Employee.IdEmployees.ToString(), idEmployee,
                                _logic.EmployeeDetails.User.AutomaticApproval, true);
                            }
                            string ret = "";
                            // A half day is stored as one row from date to endDate with the
                            // fractional count. A full day is stored as one row from date to 23:59
                            // of that day with count 1, so a Monday–Wednesday request becomes
                            // three rows.
                            if (numberOfDays < 1)
                            {
                                result = this._logic.DbMethods.addEmployeeVacations(idEmployee, date, endDate, numberOfDays, comm, approvalVacations, idTypeVac, ref ret);

                            }
                            else
                            {
                                result = this._logic.DbMethods.addEmployeeVacations(idEmployee, date, date.AddDays(1).AddMinutes(-1), 1, comm, approvalVacations, idTypeVac, ref ret);

                            }

                            // ret is filled by addEmployeeVacations through ref, so the approval
                            // and tracking entries refer to the row just stored.
                            this._logic.Core.AddOrUpdateApprovals("vacations", ret, _logic.EmployeeDetails.Employee.IdEmployees.ToString(), idEmployee, approvalVacations);

                            // verificar pedidos de aprovações.
                            _logic.Core.CheckTrackingRequests(ret, "vacations", idEmployee, approvalVacations, false);

                            if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                // Only the stored day is recalculated, and only when
                                // AutomaticRecalcData is on.
                                _logic.Core.RecalcData(null, idEmployee, date, date, false);
                            }
                        }
                    }

                    if (result < 0) //se o resultado da ação na DB for diferente de 1 (OK) nao faz nada nem atualiza os totais
                        return 1;

                    // The summary is refreshed for the start date's year only, even when the
                    // request runs into the next year.
                    this._logic.Core.RefreshVacationsResume(idEmployee, startDate.Year);

                    if (isVacationIncontract)
                        return 2;
                }

                else
                {
                    // Edit path: the balance check counts the existing request's days as free
                    // again, and a single row is updated instead of per-day rows.
                    double total = Convert.ToDouble(vacYearResume.Rows[0]["total"]); //Mapa de ferias
                    double older = Convert.ToDouble(vacYearResume.Rows[0]["older"]); //Ferias antiguas
                    double used = Convert.ToDouble(vacYearResume.Rows[0]["used"]); //ferias usadas

                    //validar se tem ferias disponiveis
                    DataTable empVac = this._logic.DbMethods.getEmployeeVacations(idEmployee);
                    string selector = $"idVacations = '{idVacation}'";
                    // Finds the edited request among the employee's vacations; dr[0] is read, so
                    // idVacation must exist there.
                    DataRow[] dr = empVac.Select(selector);

                    // The request's current numberDays is added back because the edit replaces it.
                    // Example: total 22, older 0, used 20 and existing 2 give 4, so a 5-day edit
                    // returns -7.
                    var totalAff = total + older - used + Convert.ToDouble(dr[0]["numberDays"]);

                    if (numberOfDays > totalAff)
                        return -7;

                    // Uses the same half-day window rules as the insert path, but only when the
                    // start day has a schedule, and without the absence check.
                    if (numberOfDays < 1 && schedules.ContainsKey(startDate.Date) && schedules[startDate.Date].EmployeeHasSchedule)
                    {
                        ScheduleDto schedule = schedules[startDate.Date];
                        DateTime minWorkHours = schedule.MinWorkHours;
                        int hourToADD = Convert.ToInt32(minWorkHours.Hour) / 2;
                        if (schedule.Isento)
                        {
                            if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185") //SEGUNDA METADE DO DIA
                            {
                                startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 14, 0, 0);
                                endDate = startDate.AddHours(hourToADD);
                            }
                            else if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f") //PRIMEIRA METADE DO DIA
                            {

                                startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 9, 0, 0);
                                endDate = startDate.AddHours(hourToADD);
                            }

                        }
                        else
                        {
                            if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
                            {
                                var firtsBreak = schedule.BreaksList.FirstOrDefault();
                                var startBreak = firtsBreak.EntryHourDate;
                                var exitBreak = firtsBreak.ExitHourDate;

                                if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185") //SEGUNDA METADE DO DIA
                                {
                                    startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startBreak.Hour, startBreak.Minute, startBreak.Second);
                                    endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                }
                                else if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f") //PRIMEIRA METADE DO DIA
                                {
                                    startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                    endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, exitBreak.Hour, exitBreak.Minute, exitBreak.Second);
                                }

                            }
                            else
                            {
                                if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185") //SEGUNDA METADE DO DIA
                                {
                                    startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, schedule.ExitHourDate.Hour - hourToADD, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                    endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                }
                                else if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f") //PRIMEIRA METADE DO DIA
                                {
                                    startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                    endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, schedule.EntryHourDate.Hour + hourToADD, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                }
                            }
                        }
                    }

                    bool approvalVacations = true;
                    if (!_logic.EmployeeDetails.User.AdminApprovalBool)
                    {
                        // Here the existing idVacation is passed, unlike "-1" on the insert path.
                        approvalVacations = _logic.Core.CheckApprovedOrNot("vacations", idVacation,
                        _logic.EmployeeDetails.Employee.IdEmployees.ToString(), idEmployee,
                        _logic.EmployeeDetails.User.AutomaticApproval, false);
                    }
                    // One row is updated with the whole start-to-end range and the total count.
                    int result = this._logic.DbMethods.updateVacations(idVacation, startDate, endDate, numberOfDays, comm, approvalVacations, idTypeVac);

                    this._logic.Core.AddOrUpdateApprovals("vacations", idVacation, _logic.EmployeeDetails.Employee.IdEmployees.ToString(), idEmployee, approvalVacations);

                    // verificar pedidos de aprovações.
                    _logic.Core.CheckTrackingRequests(idVacation, "vacations", idEmployee, approvalVacations, false);

                    if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                    {
                        // Only the start day is recalculated, even for a multi-day edit.
                        _logic.Core.RecalcData(null, idEmployee, startDate, startDate, false);
                    }
                    // A negative update result returns -8, after approvals, tracking and
                    // recalculation have already run; otherwise the start year's summary is
                    // refreshed.
                    if (result >= 0) //se o resultado da ação na DB for igual a 1 (OK) atualiza os totais
                        this._logic.Core.RefreshVacationsResume(idEmployee, startDate.Year);
                    else
                        return -8;
                }

            }
            catch (Exception ex)
            {
                // Any exception thrown during the checks or writes is logged and reported as -8.
                Log.Error("EmployeesTreatmentVacations (updateAbsence) -", ex);
                return -8;
            }

            return 1;
        }

        /// <summary>
        /// True as soon as getEmployeeVacationsByPeriod returns a row for the range from the
        /// current loop day to endDate. When startDate is not before endDate no query runs and
        /// false is returned. A logged exception also yields false.
        /// </summary>
        private bool alreadyExists(DateTime startDate, DateTime endDate, string idEmp)
        {
            try
            {
                for (; startDate < endDate; startDate = startDate.AddDays(1))
                {
                    DataTable dtVacat = this._logic.DbMethods.getEmployeeVacationsByPeriod(idEmp, startDate, endDate);
                    if (dtVacat != null && dtVacat.Rows.Count > 0)
                        return true; //se encontrar um resultado na especifica
                }
            }
            catch (Exception ex)
            {
                Log.Error("alreadyExists (alreadyExists) -", ex);
            }

            return false;
        }

        /// <summary>
        /// Same pattern for absences, from each loop day to endDate. There is no try here, so
        /// exceptions reach the caller, where SaveNewVacations catches them. Equal start and end
        /// dates give false.
        /// </summary>
        private bool alreadyExistsAbsences(string idEmployee, DateTime startDate, DateTime endDate)
        {
            for (var date = startDate; date < endDate; date = date.AddDays(1))
            {
                var ds = this._logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, date, endDate, date, false,
                    false, true);
                if (ds != null && ds.Rows.Count > 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Starts from the whole day and narrows it to the first or second half for the two
        /// half-day type ids. It returns with the whole day when the employee has no schedule on
        /// that day or the type is neither id.
        /// </summary>
        public void GetHalfDayStarEndDate(out DateTime startDate, out DateTime endDate, string idTypeVac, string idEmployee, DateTime day)
        {
            startDate = day;
            // The default end is day plus 23 hours 59 minutes, which is 23:59 when day is at
            // midnight.
            DateTime date = day.AddHours(23);
            date = date.AddMinutes(59);
            endDate = date.AddSeconds(0);

            ScheduleDto schedule = GetScheduleFromDate(idEmployee, day);
            if (!schedule.EmployeeHasSchedule)
                return;

            if (idTypeVac == "7e09f287-2864-4e59-9fe6-39569fce063f")//Primeira metade do dia
            {
                DateTime workHours = schedule.MinWorkHours;
                DateTime entryHour = schedule.EntryHourDate;

                double hoursToAdd = 0;
                double minutesToAdd = 0;
                // Hours and minutes are halved as fractions. MinWorkHours 7:30 with entry 9:00
                // gives 9:00 + 3.5h + 15min = 12:45.
                if (workHours.Hour > 0)
                {
                    hoursToAdd = workHours.Hour / 2.0;
                }
                if (workHours.Minute > 0)
                {
                    minutesToAdd = workHours.Minute / 2.0;
                }

                date = entryHour.AddHours(hoursToAdd);
                DateTime endhHour = date.AddMinutes(minutesToAdd);

                startDate = new DateTime(day.Year, day.Month, day.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                // Seconds are dropped on the end time, while the start keeps the entry's seconds.
                endDate = new DateTime(day.Year, day.Month, day.Day, endhHour.Hour, endhHour.Minute, 0);
            }
            else if (idTypeVac == "578db406-e5c7-45ed-b918-f88c85667185")//Segunda metade do dia
            {
                DateTime workHours = schedule.MinWorkHours;
                DateTime exitHour = schedule.ExitHourDate;

                double hoursToAdd = 0;
                double minutesToAdd = 0;
                if (workHours.Hour > 0)
                {
                    // Negative offsets go back from the exit: exit 18:00 with MinWorkHours 8:00
                    // gives a 14:00 start.
                    hoursToAdd = (workHours.Hour / 2.0) * -1;
                }
                if (workHours.Minute > 0)
                {
                    minutesToAdd = (workHours.Minute / 2.0) * -1;
                }

                date = exitHour.AddHours(hoursToAdd);
                DateTime startHour = date.AddMinutes(minutesToAdd);
                startDate = new DateTime(day.Year, day.Month, day.Day, startHour.Hour, startHour.Minute, 0);
                endDate = new DateTime(day.Year, day.Month, day.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
            }
        }
    }
}
