/*
 * Computes yearly vacation balances and contingent (quota) balances for employees, and checks,
 * books, releases and recounts quota usage for absences. CheckReasonsContingent drives the absence
 * path: it reads the vacation summary, calling CalcVacationsResume first when no row exists for
 * the year. It then walks the requested days against the employee's schedule, and calls
 * CalcEmployeeContingent so a value row exists for the period before it adds usage to that row.
 * DeleteEmployeeContingent subtracts usage again, and RecalcEmployeeContingentValues rebuilds it
 * from stored absences. All state lives in the database reached through _logic, and each method
 * logs and swallows its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic.Resources.Localization;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Builds one employee's vacation summary row for a year. It sets the row's total days, the
        /// carry-over ("older") from the previous year's row, and then inserts or updates the row.
        /// For a past year with no row, it inserts a zero row with the approval flag set to true
        /// and stops without calculating anything.
        /// </summary>
        public void CalcVacationsResume(string idEmployee, int year)
        {
            try
            {
                var dt = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year);
                // Only past years are short-circuited; the current and future years are always
                // computed, even when no row exists yet.
                if (year < DateTime.Now.Year && dt.Rows.Count == 0)
                {
                    _logic.DbMethods.AddVacationsResume(idEmployee, year, 0, 0, 0, "", "", true);
                    return;
                }
                // Carry-over is last year's total plus last year's approved carry-over minus last
                // year's used days. Example: total 22, approved older 3, used 20 gives 5. If that
                // older was not approved it gives 2. Used 25 against total 22 gives -3, because no
                // floor is applied.
                double older = 0;
                var dtOlder = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year - 1);
                if (dtOlder != null && dtOlder.Rows.Count > 0)
                {
                    double lastTotal = SharedUtils.GetDouble(dtOlder.Rows[0]["total"], 0);
                    double lastUsed = SharedUtils.GetDouble(dtOlder.Rows[0]["used"], 0);
                    double lastOlder = SharedUtils.GetDouble(dtOlder.Rows[0]["older"], 0);
                    if (!Convert.ToBoolean(dtOlder.Rows[0]["olderApproved"]))
                        lastOlder = 0;
                    older = lastTotal + lastOlder - lastUsed;
                }

                // Starting value is the global parameter. A manually classified row keeps its own
                // stored total instead, passed through Convert.ToInt32, which rounds to a whole
                // number.
                double vacDays = _logic.Parameters.ParametersDto.VacationsDays;
                bool manual = false;
                if (dt != null && dt.Rows.Count > 0)
                {
                    manual = Convert.ToBoolean(dt.Rows[0]["manualyClassified"]);
                    if (manual)
                        vacDays = Convert.ToInt32(dt.Rows[0]["total"]);
                }
                // The seniority tiers and the absence discount below apply only to rows that are
                // not manually classified; manual totals are written back unchanged.
                if (!manual)
                {
                    var dtConf = _logic.DbMethods.GetAllVacationsConfiguration();
                    if (dtConf != null && dtConf.Rows.Count > 0)
                    {
                        var dtEmpl = _logic.DbMethods.getEmployee(idEmployee, false);
                        if (dtEmpl != null && dtEmpl.Rows.Count > 0)
                        {
                            // Both join dates pass through CryptorEngine.Decrypt before parsing,
                            // with DateTime.Now given as the fallback argument. A public-function
                            // date with a year before 1940 is replaced by the ordinary join date.
                            DateTime date1 = SharedUtils.GetDateTime(CryptorEngine.Decrypt(dtEmpl.Rows[0]["publicFunctionJoinDate"].ToString()), DateTime.Now);
                            DateTime date2 = SharedUtils.GetDateTime(CryptorEngine.Decrypt(dtEmpl.Rows[0]["joinDate"].ToString()), DateTime.Now);
                            if (date1.Year < 1940)
                                date1 = date2;
                            // Seniority is counted up to today, not up to the year being
                            // calculated. So recalculating an old year uses the employee's current
                            // seniority tier.
                            int years = Utils.CalculateYearsToDate(date1, DateTime.Now);
                            // Every configuration row whose range matches is applied, with
                            // firstYear inclusive and lastYear exclusive. When several match, each
                            // adds its numberDaysToAdd, and a later month-based row overwrites
                            // vacDays before adding its own days.
                            for (int i = 0; i < dtConf.Rows.Count; i++)
                            {
                                int firstYear = Convert.ToInt32(dtConf.Rows[i]["firstYear"]);
                                int lastYear = Convert.ToInt32(dtConf.Rows[i]["lastYear"]);
                                int numberDaysToAdd = Convert.ToInt32(dtConf.Rows[i]["numberDaysToAdd"]);
                                bool twoDayForEachMonthOfWork = Convert.ToBoolean(dtConf.Rows[i]["twoDayForEachMonthOfWork"]);
                                bool oneDayForEachMonthOfWork = Convert.ToBoolean(dtConf.Rows[i]["oneDayForEachMonthOfWork"]);

                                // The month-based rules only change vacDays in the year the
                                // employee joined (date2.Year == year). In other years a matching
                                // row just adds numberDaysToAdd to the current value.
                                if (years >= firstYear && years < lastYear)
                                {
                                    if (twoDayForEachMonthOfWork)
                                    {
                                        // Year of employee entry, remaining months of the year multiplied by 2 (20 days is the maximum)
                                        if (date2.Year == year)
                                        {
                                            vacDays = 0;
                                            // The joining month itself is not counted. Example:
                                            // joined in March gives (12 - 3) * 2 = 18. Joined in
                                            // January gives 22, capped to 20. Joined in December
                                            // gives 0.
                                            int twoVac = (12 - date2.Month) * 2;
                                            if (twoVac > 20)
                                                twoVac = 20;
                                            vacDays = twoVac;
                                        }
                                    }
                                    else if (oneDayForEachMonthOfWork)
                                    {
                                        // Year of employee entry, remaining months of the year multiplied by 1
                                        if (date2.Year == year)
                                        {
                                            // Same month count without a cap. Example: joined in
                                            // September gives 3 days.
                                            vacDays = (12 - date2.Month);
                                        }
                                    }

                                    // Added even when neither month rule applied, so outside the
                                    // joining year this stacks on the parameter default.
                                    vacDays += numberDaysToAdd;
                                }
                            }
                        }
                    }

                    // Desconto de falta de justificada de desconto das férias, contabilizados dentro do ano de cálculo.
                    double totalCompleteAbsenceDaysAux = 0;
                    // Absences are read for year - 1 with -1 as the last argument. Each returned
                    // row costs one full day when it lasts more than five hours, otherwise half a
                    // day. Example: rows of 7h00 and 4h30 subtract 1.5 days. A row of exactly 5h00
                    // counts as half a day because the test is strictly greater.
                    var dtAbsenceDiscountNextYear = _logic.DbMethods.GetEmployeeAbsencesDiscountVacationsNextYear(idEmployee, year-1, -1);
                    if(dtAbsenceDiscountNextYear!= null)
                    {
                        foreach(DataRow dr in dtAbsenceDiscountNextYear.Rows)
                        {
                            TimeSpan ts = new TimeSpan(Convert.ToInt32(dr["hours"]), Convert.ToInt32(dr["minutes"]), 0);
                            if (ts.TotalMinutes > 5 * 60)
                                totalCompleteAbsenceDaysAux += 1;
                            else
                                totalCompleteAbsenceDaysAux += 0.5;
                        }
                    }
                    // No lower bound is applied, so a large discount can leave a negative total.
                    vacDays = vacDays - totalCompleteAbsenceDaysAux;
                }
                // An existing row keeps its used days, code and notes; only total and carry-over
                // are replaced. A new row starts with zero used. Its approval flag is the inverse
                // of ApprovalOlderVacationsRequired, so when approval is required the carry-over
                // is ignored by readers until it is approved.
                if (dt != null && dt.Rows.Count > 0)
                {
                    _logic.DbMethods.UpdateVacationsResume(dt.Rows[0]["idVacationsResume"].ToString(), idEmployee, year, vacDays,
                        SharedUtils.GetDouble(dt.Rows[0]["used"], 0),
                        older,
                        dt.Rows[0]["code"].ToString(),
                        dt.Rows[0]["notes"].ToString());
                }
                else
                    _logic.DbMethods.AddVacationsResume(idEmployee, year, vacDays, 0, older, "", "", !_logic.Parameters.ParametersDto.ApprovalOlderVacationsRequired);
            }
            catch (Exception ex)
            {
                // Errors are logged, prefixed with the client id in cloud mode, and swallowed;
                // callers get no failure signal and may find no row afterwards.
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }
        }

        /// <summary>
        /// For each contingent assignment active on dateCalc, finds or creates the value row for
        /// the period containing dateCalc and sets its balance. When the list is null, the
        /// employee's assignments are loaded. The balance source depends on CalcValues: 1 is the
        /// fixed value; 2 is Sunday extra hours; 3 is weekday or holiday extra hours; 4 is all
        /// extra hours; 5 is the previous month's surplus capped at 7 hours; 6 is the fixed value
        /// when no cost-center movement is seen for up to 90 days.
        /// </summary>
        public void CalcEmployeeContingent(EmployeeDto employee, List<EmployeeContingentDto> employeeContingents, DateTime dateCalc)
        {
            try
            {
                if (employeeContingents == null)
                    employeeContingents = _logic.Database.GetEmployeeContingentListDto([employee.IdEmployees]);

                foreach (var employeeContingent in employeeContingents)
                {
                    DateTime start = employeeContingent.StartDate;
                    DateTime end = employeeContingent.EndDate;
                    int calcValues = employeeContingent.CalcValues;
                    float fixedValue = employeeContingent.FixedValue;
                    int period = employeeContingent.Period; // (1 - Monthly) (2 - Bimonthly) (3 - Quarterly) (4 - Half - Yearly) (5 - Yearly)
                    int daysOrHours = employeeContingent.DaysOrHours; // (daysOrHours==1) => Days (daysOrHours==2) => Hours
                    Guid idEmployeesContingent = employeeContingent.IdEmployeesContingent;
                    Guid idContingent = employeeContingent.IdContingent;

                    // Both bounds are exclusive: a dateCalc equal to the assignment's start or end
                    // instant skips that assignment entirely.
                    if (dateCalc > start && dateCalc < end)
                    {
                        bool newCalculation = true;
                        EmployeeContingentValueDto eCalc = null;
                        
                        DateTime startP = new DateTime();
                        DateTime endP = new DateTime();

                        // Mode 6 matches only a value row starting exactly at dateCalc. Every
                        // other mode matches a row whose inclusive date range contains dateCalc.
                        // The first match wins and is updated instead of creating a new row.
                        List<EmployeeContingentValueDto> eCalcs = _logic.Database.GetEmployeeContingentListDto(idEmployeesContingent);
                        if (eCalcs != null && eCalcs.Count > 0)
                        {
                            foreach (var employeeContingentsCalc in eCalcs)
                            {
                                // When a row matches, startP and endP keep its dates and become
                                // the window for the work queries below.
                                startP = employeeContingentsCalc.StartDate;
                                endP = employeeContingentsCalc.EndDate;

                                if (calcValues == 6)
                                {
                                    if (dateCalc == startP)
                                    {
                                        eCalc = employeeContingentsCalc;
                                        newCalculation = false;
                                        break;
                                    }
                                }
                                else if (dateCalc >= startP && dateCalc <= endP)
                                {
                                    eCalc = employeeContingentsCalc;
                                    newCalculation = false;
                                    break;
                                }
                            }
                        }

                        // Despite its name, days is a float that holds hours in modes 2 to 5,
                        // converted from minutes. The same number is written to both BalanceDays
                        // and BalanceHours.
                        float days = 0;
                        // Se não encontrar o periodo.
                        if (newCalculation)
                        {
                            DateTime calcStart = start;
                            DateTime calcEnd = end;

                            // -1 marks "no month step". That covers period 6, period 7 and any
                            // unlisted value.
                            int monthsOfPeriod = -1;
                            switch (period)
                            {
                                case 1: //Monthly;
                                    monthsOfPeriod = 1;
                                    break;
                                case 2: //Bimonthly;
                                    monthsOfPeriod = 2;
                                    break;
                                case 3: //Quarterly; 
                                    monthsOfPeriod = 3;
                                    break;
                                case 4: //Half - Yearly
                                    monthsOfPeriod = 6;
                                    break;
                                case 5: //Yearly
                                    monthsOfPeriod = 12;
                                    break;
                                case 6:
                                    break;
                            }
                            // Period 7 keeps the whole assignment range as the window, without the
                            // one-second trim.
                            if (period != 7)
                            {
                                // Steps forward in whole periods until the period holding dateCalc
                                // is reached. Example: quarterly from 1 Jan with dateCalc 20 May.
                                // 31 Mar 23:59:59 is before 20 May, so calcStart moves to 1 Apr.
                                // 30 Jun 23:59:59 is not, so stepping stops. With -1 the second
                                // test ends the loop at once.
                                while (calcStart.AddMonths(monthsOfPeriod).AddSeconds(-1) < dateCalc && monthsOfPeriod != -1)
                                    calcStart = calcStart.AddMonths(monthsOfPeriod);
                                // The period end is capped at the assignment end and then pulled
                                // back one second. In the example above it becomes 30 Jun
                                // 23:59:59.
                                calcEnd = calcStart.AddMonths(monthsOfPeriod);
                                if (calcEnd > end)
                                    calcEnd = end;
                                calcEnd = calcEnd.AddSeconds(-1);

                                // For the custom case the window ends on 31 December 00:00 of
                                // dateCalc's year, replacing the computed end, while the start
                                // stays at the assignment start.
                                if (monthsOfPeriod == -1) // Custom
                                {
                                    calcEnd = new DateTime(dateCalc.Year, 1, 1);
                                    calcEnd = new DateTime(dateCalc.Year, 12, 31);
                                }
                            }
                            startP = calcStart;
                            endP = calcEnd;
                        }

                        if (calcValues == 1) //FIXO
                            days = fixedValue;
                        else if (calcValues == 2) // DOMINGOS
                        {
                            // Sums extra-hour minutes on Sundays inside the window, then converts
                            // them to hours. Example: 90 and 30 minutes give 2 hours.
                            var works = _logic.Database.GetWorkResumeListDto([employee.IdEmployees], startP, endP);
                            if (works != null)
                                foreach (var work in works)
                                    if (work.Date.DayOfWeek == DayOfWeek.Sunday)
                                        days += Convert.ToSingle(work.ExtraHoursTimeSpan.TotalMinutes);
                            if (days > 0)
                                days = days / 60;
                        }
                        else if (calcValues == 3)
                        {
                            var works = _logic.Database.GetWorkResumeListDto([employee.IdEmployees], startP, endP);
                            if (works != null)
                                foreach (var work in works)
                                    if ((work.Date.DayOfWeek != DayOfWeek.Sunday && work.Date.DayOfWeek != DayOfWeek.Saturday) || work.IsHoliday)
                                        days += Convert.ToSingle(work.ExtraHoursTimeSpan.TotalMinutes);
                            if (days > 0)
                                days = days / 60;
                        }
                        else if (calcValues == 4)
                        {
                            var works = _logic.Database.GetWorkResumeListDto([employee.IdEmployees], startP, endP);
                            if (works != null)
                                foreach (var work in works)
                                    days += Convert.ToSingle(work.ExtraHoursTimeSpan.TotalMinutes);
                            if (days > 0)
                                days = days / 60;
                        }
                        else if (calcValues == 5)
                        {
                            // Mode 5 ignores the period window and looks at the whole calendar
                            // month before startP. Example: startP 1 Apr gives 1 Mar 00:00 to 31
                            // Mar 23:59:59.
                            DateTime startAux = startP.AddMonths(-1);
                            startAux = new DateTime(startAux.Year, startAux.Month, 1);

                            var works = _logic.Database.GetWorkResumeListDto([employee.IdEmployees], startAux, startAux.AddMonths(1).AddSeconds(-1));
                            int expectedMinutes = 0;
                            int realMinutes = 0;
                            if (works != null)
                            {
                                foreach (var work in works)
                                {
                                    // Minutes are truncated per day by the int cast before
                                    // summing. Extra hours count toward real time only while they
                                    // are not approved.
                                    expectedMinutes += (int)work.MinWorkHoursTimeSpan.TotalMinutes;
                                    realMinutes += (int)work.EfectiveWorkHoursTimeSpan.TotalMinutes;
                                    if (!work.ExtraHoursAproved)
                                        realMinutes += (int)work.ExtraHoursTimeSpan.TotalMinutes;
                                }
                            }
                            // The surplus is clamped to 0 to 420 minutes and then turned into
                            // hours. Example: expected 9600, real 9900 gives 300 minutes, or 5
                            // hours. Real 10200 gives 600, capped to 420, or 7 hours.
                            days = realMinutes - expectedMinutes;
                            if (days < 0) days = 0;
                            if (days > (60 * 7)) days = (60 * 7);
                            if (days > 0)
                                days = days / 60;
                        }
                        else if (calcValues == 6)
                        {
                            if (employee != null)
                            {
                                bool fixedCC = employee.FixedCostCenter;
                                List<Guid> listCostCenters = new List<Guid>();
                                if (fixedCC)
                                {
                                    // IdCostCenter.Value throws when it has no value. That ends in
                                    // the catch and stops processing the remaining assignments.
                                    listCostCenters.Add(employee.IdCostCenter.Value);
                                }
                                else
                                {
                                    // Without a fixed cost center, every cost center linked to the
                                    // employee is collected; an empty result skips mode 6
                                    // entirely.
                                    var empCC = _logic.Database.GetEmployeeCostCenterListDto([employee.IdEmployees]);
                                    if (empCC != null && empCC.Count > 0)
                                    {
                                        foreach (var cCost in empCC)
                                            listCostCenters.Add(cCost.IdCostCenter);
                                    }
                                }

                                if (listCostCenters.Count > 0)
                                {
                                    // The control window starts 90 days before dateCalc, but never
                                    // before the assignment start.
                                    var dateControlPeriod = dateCalc.Date.AddDays(-90);
                                    if (dateControlPeriod < start)
                                        dateControlPeriod = start;

                                    // If any assignment in the list, of any contingent, starts
                                    // inside the window, the method returns. This skips this and
                                    // every later assignment in the loop.
                                    if (employeeContingents.Any(x => x.StartDate >= dateControlPeriod && x.StartDate <= dateCalc))
                                        return;

                                    // Movements are read from the window start to the end of
                                    // dateCalc's day.
                                    var movementsAgg = _logic.Database.GetMovementAggregateListDto([employee.IdEmployees], dateControlPeriod, SharedUtils.GetEndDay(dateCalc));
                                    if(movementsAgg!=null && movementsAgg.Count>0)
                                    {
                                        // Only movements on devices affected to one of the
                                        // employee's cost centers are kept. The quota is granted
                                        // when none exist and the first returned movement is dated
                                        // before the day after the window start.
                                        var movementByCostcenter = movementsAgg.Where(m => listCostCenters.Contains(m.Device.IdCostCenterAffectation)).ToList();
                                        if (movementByCostcenter.Count == 0)
                                        {
                                            if (movementsAgg[0].Movement.Date < dateControlPeriod.AddDays(1))
                                            {
                                                days = fixedValue;

                                                // Mode 6 writes its own row here; the generic write
                                                // below is skipped for this mode.
                                                if (!newCalculation)
                                                {
                                                    eCalc.BalanceDays = days;
                                                    eCalc.BalanceHours = days;
                                                    _logic.Database.UpdateEmployeeContingentValueDto(eCalc);
                                                }
                                                else
                                                {
                                                    // The new row starts at dateCalc, which is what the
                                                    // exact-start match for mode 6 looks for on later
                                                    // calls.
                                                    eCalc = new EmployeeContingentValueDto()
                                                    {
                                                        IdContingent = idContingent,
                                                        IdEmployees = employee.IdEmployees,
                                                        IdEmployeesContingent = idEmployeesContingent,
                                                        StartDate = dateCalc, EndDate = endP,
                                                        BalanceDays = days,
                                                        BalanceHours= days
                                                    };
                                                    _logic.Database.AddEmployeeContingentValueDto(eCalc);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // When nothing was granted and a row already existed for dateCalc,
                            // that row is removed rather than kept at zero.
                            if(days == 0 && !newCalculation)
                            {
                                _logic.Database.DeleteEmployeeContingentValueDto(eCalc.IdEmployeesContingentValues);
                            }
                        }

                        if (calcValues != 6)
                        {
                            if (!newCalculation)
                            {
                                eCalc.BalanceDays = days;
                                eCalc.BalanceHours = days;
                                _logic.Database.UpdateEmployeeContingentValueDto(eCalc);
                            }
                            else
                            {
                                // New rows start at dateCalc, not at the period start. Example: a
                                // first call on 20 May creates 20 May to 30 Jun. A later call for
                                // 10 May does not fall inside it and creates another row.
                                eCalc = new EmployeeContingentValueDto() { EndDate = endP, StartDate = dateCalc, BalanceDays = days, BalanceHours = days, IdContingent = idContingent, IdEmployees = employee.IdEmployees, IdEmployeesContingent = idEmployeesContingent };
                                _logic.Database.AddEmployeeContingentValueDto(eCalc);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }
        }

        /// <summary>
        /// Releases quota usage for an absence whose reason needs a contingent. It looks up the
        /// employee's value rows valid at startDate for every contingent linked to the reason, and
        /// lowers usage on each matching row, not just one. An idReasons that is not a GUID throws
        /// in Guid.Parse and is only logged.
        /// </summary>
        public void DeleteEmployeeContingent(string idReasons, string idEmployee, DateTime startDate, DateTime endDate, bool diasSeguidos)
        {
            try
            {
                var reason = _logic.AuxiliarTables.Reasons.Where(x => x.IdReasons == Guid.Parse(idReasons)).FirstOrDefault();

                if (reason != null && reason.NeedContingent == 1)
                {
                    DataTable contingentesEmployee = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployee, startDate);
                    DataTable reasonCont = _logic.DbMethods.getReasonsContingent(idReasons);

                    foreach (DataRow drRC in reasonCont.Rows)
                    {
                        // The DataTable filter is built as text from the linked row's
                        // idContingent.
                        var res = contingentesEmployee.Select($"idContingent = '{drRC["idContingent"]}' ");
                        if (res.Length != 0)
                        {
                            foreach (DataRow reasonDr in res)
                            {
                                if (reasonDr["daysOrHours"].ToString() == "1")
                                {
                                    // Day-based rows always lose exactly one used day, whatever
                                    // the length of the absence.
                                    _logic.DbMethods.updateEmployeeContingentValues(reasonDr["idEmployeesContingentValues"].ToString(), SharedUtils.GetDouble(reasonDr["usedDays"], 0) - 1);
                                }
                                else
                                {
                                    double hoursCount = 0;
                                    DateTime dtAux = startDate;
                                    // A fixed 7-hour day is used for every counted day when
                                    // diasSeguidos is set.
                                    TimeSpan tsAux = new TimeSpan(7, 0, 0);
                                    while (dtAux <= endDate)
                                    {
                                        Schedules schEmpl = new Schedules(_logic, idEmployee, dtAux, isAbsence: true);
                                        // The non-short-circuit | evaluates both sides. A day
                                        // counts when the employee has a schedule or when
                                        // consecutive days are requested.
                                        if (schEmpl.SchedulesDto.EmployeeHasSchedule | diasSeguidos)
                                        {
                                            // Holidays are skipped only for scheduled-day
                                            // absences; with diasSeguidos they count.
                                            if (VerifyHolidays(dtAux, idEmployee) && !diasSeguidos)
                                            {
                                                dtAux = dtAux.AddDays(1);
                                                continue;
                                            }
                                            // The full requested range is passed together with the
                                            // current day. Unlike CheckReasonsContingent, no
                                            // fixed-period clipping or multi-day branch is applied
                                            // here.
                                            DateTime startT = startDate;
                                            DateTime endT = endDate;
                                            TimeSpan time = new TimeSpan(0,0,0,0);
                                            if (!diasSeguidos)
                                                time = CalculateAbsenceTime(schEmpl.SchedulesDto, dtAux, startT, endT, TimeSpan.FromSeconds(0));
                                            else time = tsAux;

                                            // Whole days are dropped, leaving only the part under
                                            // 24 hours. Example: 1.03:00 becomes 3 hours.
                                            if (time.Days >= 1)
                                                time = time.Subtract(new TimeSpan(time.Days, 0, 0, 0));

                                            hoursCount = hoursCount + time.TotalHours;
                                        }
                                        dtAux = dtAux.AddDays(1);
                                    }

                                    // The summed hours are subtracted from usedHours with no
                                    // clamp, so the stored value can go below zero.
                                    _logic.DbMethods.updateEmployeeContingentValues(reasonDr["idEmployeesContingentValues"].ToString(), SharedUtils.GetDouble(reasonDr["usedHours"], 0) - hoursCount);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }
        }

        /// <summary>
        /// Rebuilds the used amount of each value row for the reason's contingents from the
        /// absences stored with this reason in that row's period. Day rows count one per absence
        /// row. Hour rows sum hours plus minutes / 60. Only absences of this reason are counted,
        /// even when other reasons share the contingent.
        /// </summary>
        public void RecalcEmployeeContingentValues(Guid idEmployees, DateTime date, Guid idReasons)
        {
            try
            {
                DataTable contingentesEmployee = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployees.ToString(), date);
                DataTable reasonCont = _logic.DbMethods.getReasonsContingent(idReasons.ToString());

                foreach (DataRow drRC in reasonCont.Rows)
                {
                    var res = contingentesEmployee.Select($"idContingent = '{drRC["idContingent"]}' ");
                    if (res.Length != 0)
                    {
                        foreach (DataRow ric in res)
                        {
                            DateTime start = Convert.ToDateTime(ric["startDate"]);
                            DateTime end = Convert.ToDateTime(ric["endDate"]);

                            // Rows whose start or end equals date are left untouched because both
                            // bounds are exclusive.
                            if (date > start && date < end)
                            {
                                double sum = 0;
                                bool isDays = false;
                                if (ric["daysOrHours"].ToString() == "1")
                                    isDays = true;

                                var dt = _logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployees.ToString(), start, end, idReasons.ToString());
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        if (isDays)
                                            sum++;
                                        else
                                        {
                                            int h = Convert.ToInt32(dr["hours"]);
                                            int m = Convert.ToInt32(dr["minutes"]);
                                            sum += h;
                                            // Example: absences of 2h30 and 1h20 sum to 3.8333,
                                            // stored as 3.83 after rounding.
                                            sum += m / 60.0;
                                        }
                                    }
                                }
                                sum = Math.Round(sum, 2);
                                _logic.DbMethods.updateEmployeeContingentValues(ric["idEmployeesContingentValues"].ToString(), sum);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }
        }

        /// <summary>
        /// Checks an absence request against the reason's duration limits, the vacation balance and
        /// the quota, and books quota usage when it fits. Returns an empty string when it passes,
        /// or a message ending with the employee number. An exception is logged and returns the
        /// no-balance message.
        /// </summary>
        public string CheckReasonsContingent(string idEmployee, string emplNumber, string idReasons, DateTime startDate, DateTime endDate, bool diasSeguidos, bool insert, bool reasonChanged = false, string idAbsences = "")
        {
            try
            {
                var reason = _logic.AuxiliarTables.Reasons.Where(x => x.IdReasons == Guid.Parse(idReasons)).FirstOrDefault();
                // An unknown reason skips every check and falls through to the empty-string
                // success result.
                if (reason != null)
                {
                    int minDuration = reason.MinDuration;
                    int maxDuration = reason.MaxDuration;
                    bool fixedAdjust = reason.AdjustFixedPeriod == 1;
                    bool discVac = reason.DiscountFromVacations == 1;
                    bool needCon = reason.NeedContingent == 1;

                    int nrDaysShift = 0;
                    // Day count is the whole days between start and end, plus one when the
                    // leftover is at least 7 hours. Example: 1 Jun 09:00 to 3 Jun 18:00 is 2 days
                    // 9 hours, giving 3. 09:00 to 12:00 on one day gives 0.
                    TimeSpan ts = endDate - startDate;
                    int days = ts.Days;
                    if (ts.Hours >= 7)
                        days += 1;

                    // The vacation balance is checked only on insert. A missing summary row is
                    // created by CalcVacationsResume and read again.
                    if (discVac && insert)
                    {
                        var vacationsResSel = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                        if(vacationsResSel.Rows.Count< 1)
                        {
                            _logic.Core.CalcVacationsResume(idEmployee, startDate.Year);
                            vacationsResSel = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                        }

                        if (vacationsResSel != null && vacationsResSel.Rows.Count > 0)
                        {
                            double currYearTotal = SharedUtils.GetDouble(vacationsResSel.Rows[0]["total"], 0);
                            double older = SharedUtils.GetDouble(vacationsResSel.Rows[0]["older"], 0);
                            if (!Convert.ToBoolean(vacationsResSel.Rows[0]["olderApproved"]))
                                older = 0;
                            double usedCurr = SharedUtils.GetDouble(vacationsResSel.Rows[0]["used"], 0);
                            // Example: total 22, approved older 5, used 20 leaves 7; a request of
                            // 8 days is rejected with the employee number appended.
                            double availableCurr = currYearTotal + older - usedCurr;
                            if (days > availableCurr)
                                return (Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable + " " + emplNumber + "!");
                        }
                    }

                    double hours = 0;
                    DateTime dtAux = startDate;
                    TimeSpan tsAux = new TimeSpan(7, 0, 0);
                    while (dtAux <= endDate)
                    {
                        // Walks each calendar day of the request. nrDaysShift counts scheduled
                        // non-holiday days, or every day with diasSeguidos, and hours sums the
                        // absence time of those days.
                        Schedules dtEmpl = new Schedules(_logic, idEmployee, dtAux, true, true, false, false);
                        if (dtEmpl.SchedulesDto.EmployeeHasSchedule | diasSeguidos)
                        {
                            if (VerifyHolidays(dtAux, idEmployee) && !diasSeguidos)
                            {
                                dtAux = dtAux.AddDays(1);
                                continue;
                            }
                            nrDaysShift++;
                            DateTime start = startDate;
                            DateTime end = endDate;
                            // With fixed adjustment the range is clipped to that day's fixed
                            // blocks. Both blocks give first start to second stop; a single block
                            // gives that block's start and stop.
                            if (fixedAdjust)
                            {
                                if (dtEmpl.SchedulesDto.Fixed1 && dtEmpl.SchedulesDto.Fixed2)
                                {
                                    if (start < dtEmpl.SchedulesDto.FixedStart1Date)
                                        start = dtEmpl.SchedulesDto.FixedStart1Date;
                                    if (end > dtEmpl.SchedulesDto.FixedStop2Date)
                                        end = dtEmpl.SchedulesDto.FixedStop2Date;
                                }
                                else if (dtEmpl.SchedulesDto.Fixed1)
                                {
                                    if (start < dtEmpl.SchedulesDto.FixedStart1Date)
                                        start = dtEmpl.SchedulesDto.FixedStart1Date;
                                    if (end > dtEmpl.SchedulesDto.FixedStop1Date)
                                        end = dtEmpl.SchedulesDto.FixedStop1Date;
                                }
                                else if (dtEmpl.SchedulesDto.Fixed2)
                                {
                                    if (start < dtEmpl.SchedulesDto.FixedStart2Date)
                                        start = dtEmpl.SchedulesDto.FixedStart2Date;
                                    if (end > dtEmpl.SchedulesDto.FixedStop2Date)
                                        end = dtEmpl.SchedulesDto.FixedStop2Date;
                                }
                            }
                            TimeSpan time = new TimeSpan(0, 0, 0, 0);
                            // Requests longer than one day always use the schedule-based time,
                            // even with diasSeguidos. Only single-day consecutive requests take
                            // the flat 7 hours.
                            if (days > 1)
                            {
                                time = CalculateAbsenceTime(dtEmpl.SchedulesDto, dtAux, start, end, TimeSpan.FromSeconds(0));
                            }
                            else if (!diasSeguidos)
                                time = CalculateAbsenceTime(dtEmpl.SchedulesDto, dtAux, start, end, TimeSpan.FromSeconds(0));
                            else time = tsAux;

                            if (time.Days >= 1)
                                time = time.Subtract(new TimeSpan(time.Days, 0, 0, 0));

                            hours = hours + time.TotalHours;
                        }
                        dtAux = dtAux.AddDays(1);
                    }
                    hours = Math.Round(hours, 2);

                    // A zero limit means no limit. Both limits compare counted shift days, not
                    // calendar days.
                    if(minDuration!=0 && nrDaysShift<minDuration)
                        return Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence + " "+ emplNumber + "!";
                    if (maxDuration!=0 && nrDaysShift > maxDuration)
                        return Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + emplNumber + "!"; //idsReasons unavailable, chosed more than defined

                    if (needCon)
                    {
                        // On insert, or on an edit that changes the reason, the contingent row for
                        // startDate is recalculated first so a value row exists before usage is
                        // booked.
                        if (insert || (!insert & reasonChanged))
                        {
                            Guid idEmpl = Guid.Parse(idEmployee);
                            var empl = _logic.Database.GetEmployeeDto(idEmpl);
                            CalcEmployeeContingent(empl, null, startDate);

                            // hasLine is set when any value row exists for a linked contingent.
                            // haveSpace is set when a row accepted the usage. The first row that
                            // fits is booked and the search stops.
                            bool hasLine = false;
                            bool haveSpace = false;

                            DataTable contingentesEmployee = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployee, startDate);
                            DataTable reasonCont = _logic.DbMethods.getReasonsContingent(idReasons);

                            foreach (DataRow drRC in reasonCont.Rows)
                            {
                                var res = contingentesEmployee.Select($"idContingent = '{drRC["idContingent"]}' ");
                                if (res.Length != 0)
                                {
                                    hasLine = true;
                                    
                                    foreach (DataRow ric in res)
                                    {
                                        if (ric["daysOrHours"].ToString() == "1")
                                        {
                                            // Example: balance 5, used 3, request 2 stores 5 and
                                            // succeeds; a request of 3 skips the row. Both values
                                            // pass through Convert.ToInt32, which rounds
                                            // fractional values.
                                            int balance = Convert.ToInt32(ric["balanceDays"]);
                                            int usedDays = Convert.ToInt32(ric["usedDays"]);
                                            if ((nrDaysShift + usedDays) > balance)
                                                continue;

                                            _logic.DbMethods.updateEmployeeContingentValues(ric["idEmployeesContingentValues"].ToString(), (nrDaysShift + usedDays));
                                            haveSpace = true;
                                            break;
                                        }

                                        // Reached only for rows not marked as days. Example: used
                                        // 10, balance 14, request 3.5 stores 13.5.
                                        double balancHours = SharedUtils.GetDouble(ric["balanceHours"], 0);
                                        double usedHours = SharedUtils.GetDouble(ric["usedHours"], 0);

                                        if ((hours + usedHours) <= balancHours)
                                        {
                                            _logic.DbMethods.updateEmployeeContingentValues(ric["idEmployeesContingentValues"].ToString(), hours + usedHours);
                                            haveSpace = true;
                                            break;
                                        }
                                    }
                                    if (haveSpace)
                                        break;
                                }
                            }

                            // A missing quota row is reported before a lack of balance; when both
                            // apply, only the first message is returned.
                            if (!hasLine)
                                return Resx.DoesNotHaveNecessaryQuotaToUseAbsence + " "+ emplNumber+"!";
                            if (!haveSpace)
                                return Resx.TheEmployeeHasNoBalanceToUseThisAbsence + " " + emplNumber + "!";
                        }
                        else if (!string.IsNullOrEmpty(idAbsences) && idAbsences != "-1")
                        {
                            Guid idAbs;
                            if (Guid.TryParse(idAbsences, out idAbs))
                            {
                                var absence = _logic.Database.GetAbsenceDto(idAbs);
                                if(absence != null)
                                {
                                    Guid idEmpl = Guid.Parse(idEmployee);
                                    var empl = _logic.Database.GetEmployeeDto(idEmpl);
                                    CalcEmployeeContingent(empl, null, startDate);

                                    // Example: stored 4h00 and recomputed 6.5 hours books 2.5
                                    // extra hours.
                                    TimeSpan absenceTime = new TimeSpan(absence.Hours, absence.Minutes, 0);
                                    if(hours > absenceTime.TotalHours)
                                    {
                                        double newDuration = hours - absenceTime.TotalHours;
                                        bool haveSpace = false;

                                        DataTable contingentesEmployee = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployee, startDate);
                                        DataTable reasonCont = _logic.DbMethods.getReasonsContingent(idReasons);

                                        foreach (DataRow drRC in reasonCont.Rows)
                                        {
                                            var res = contingentesEmployee.Select($"idContingent = '{drRC["idContingent"]}' ");
                                            if (res.Length != 0)
                                            {
                                                foreach (DataRow ric in res)
                                                {
                                                    if (ric["daysOrHours"].ToString() == "1")
                                                    {
                                                        // Day-based rows are accepted as having space
                                                        // without writing any usage.
                                                        haveSpace = true;
                                                        break;
                                                    }

                                                    double balancHours = SharedUtils.GetDouble(ric["balanceHours"], 0);
                                                    double usedHours = SharedUtils.GetDouble(ric["usedHours"], 0);

                                                    if ((newDuration + usedHours) <= balancHours)
                                                    {
                                                        _logic.DbMethods.updateEmployeeContingentValues(ric["idEmployeesContingentValues"].ToString(), newDuration + usedHours);
                                                        haveSpace = true;
                                                        break;
                                                    }
                                                }
                                                if (haveSpace)
                                                    break;
                                            }
                                        }
                                        if (!haveSpace)
                                            return Resx.TheEmployeeHasNoBalanceToUseThisAbsence + " " + emplNumber + "!";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
                return Resx.TheEmployeeHasNoBalanceToUseThisAbsence + " " + emplNumber + "!";
            }
            return "";
        }
    }
}
