/*
 * Builds a per-employee, per-day statement model for a date range. Its inputs are stored daily
 * work summaries, clock marks, absences, vacations, extra-hour records and hour-package balances.
 * Summaries, extra-hour records and hour-package data for all requested employees are loaded
 * before the loop and filtered in memory. The code then walks each employee's days and turns each
 * day into a row of formatted strings through AddDay. Days with a stored summary take the detailed
 * path; days without one become schedule-only or placeholder rows when the parameters ask for
 * every day. Running TimeSpan totals are kept per employee across the day loop and are read only
 * after it ends, when getResume asks for a totals row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.ReportViewModel;
using Utils = time.track.logic.Utils;

namespace time.track.logic.Reporting {
    /// <summary>
    /// Classe para os extratos de trabalhadores
    /// </summary>
    public partial class WorkResumeReport : ReportBase {
        /// <summary>
        /// Returns a model whose lists all start empty and are filled through AddDay and
        /// AddEmployee. Most flags only change which text, colors and columns each day row carries.
        /// getParamExtraHours and getResume also decide whether extra-hour records are loaded at
        /// all, and getResume adds one Totals entry per employee that has summaries. showZones can
        /// write resolved zone ids back to stored movements, so building the report is not always
        /// read-only.
        /// </summary>
        public WorkResumeReportViewModel GetWorkResumeReport(List<Guid> idEmployeeList, DateTime startDate, DateTime endDate, bool showColor = true, bool showAbsenceDetails = false, bool showAbsenceCode = false, bool showAbsenceOnlyName = false, bool showMovementsDetails = false, bool showMovementsDetailsInObservations = false, bool randomId = false, bool getParamExtraHours = false, bool showMovementsOrigin = false, bool showZones = false, bool includeLateOnFault = false, bool paramExtraHoursFormatHHmm = false, bool extraHoursSaturdaySundayHolidayHasDayOff = false, bool getResume = false) {
            // Normalizing both ends lets the day loop compare by date only. The loop runs from
            // startDate to endDate.Date inclusive, so a range from the 1st to the 3rd gives three
            // iterations per employee.
            startDate = startDate.Date;
            endDate = SharedUtils.GetEndDay(endDate);
            // Every list is created up front, so callers get non-null lists even when no employee
            // is given or no employee has data.
            var model = new WorkResumeReportViewModel() {
                DayAbsencesViewModel = new List<WorkResumeDayViewModel>(),
                DayDelaysViewModel = new List<WorkResumeDayViewModel>(),
                DayExtraHoursViewModel = new List<WorkResumeDayViewModel>(),
                DayFaultsViewModel = new List<WorkResumeDayViewModel>(),
                DayViewModel = new List<WorkResumeDayViewModel>(),
                SelectedEmployees = new List<WorkResumeEmployeeViewModel>(),
                SelectedEmployeesAbsences = new List<WorkResumeEmployeeViewModel>(),
                SelectedEmployeesDelays = new List<WorkResumeEmployeeViewModel>(),
                SelectedEmployeesExtraHours = new List<WorkResumeEmployeeViewModel>(),
                SelectedEmployeesFaults = new List<WorkResumeEmployeeViewModel>(),
                Totals = new List<WorkResumeTotalViewModel>()
            };
            // A null or empty employee list returns the empty model without any database call.
            if (idEmployeeList == null || idEmployeeList.Count == 0) {
                return model;
            }
            // These widened bounds are used only for the schedule dictionary. That lookup spans
            // ten days before the report start through one day past its end.
            var startDateMore10Days = startDate.Date.AddDays(-10);
            var endDateMore1Day = SharedUtils.GetEndDay(endDate.AddDays(1));
            // One query loads the aggregates of all employees for the range, and each employee's
            // rows are filtered in memory inside the loop.
            var overallResumeMonth = pLogic.Database.GetWorkResumeAggregate(idEmployeeList, startDate, endDate);
            // Extra-hour records are loaded only when the per-type columns or the totals need
            // them. Otherwise an empty list keeps the later filters and loops working with nothing
            // to do.
            var employeeExtraHours = getParamExtraHours || getResume ? pLogic.Database.GetExtraHoursListDto(idEmployeeList, startDate, endDate) : new List<ExtraHourDto>();
            var employeeHourPackages = pLogic.Database.GetHourPackageListDto(idEmployeeList);
            // Hour-package summaries are loaded from the first day of the start month to the
            // report end. The per-day window further down reaches one month back from each day,
            // but it can only see records inside this loaded span.
            var employeeHourPackageResume = pLogic.Database.GetHourPackageResumeListDto(idEmployeeList, new DateTime(startDate.Year, startDate.Month, 1), endDate);
            foreach (var idEmployee in idEmployeeList) {
                // The employee id filter on the preloaded aggregates yields this employee's rows
                // for the whole range, one per summarized day.
                List<WorkResumeAggregateDto> vs = overallResumeMonth.Where(_ => _.WorkResume.IdEmployee == idEmployee).ToList();
                var workResumeExtraHours = employeeExtraHours.Where(_ => _.IdEmployee == idEmployee).ToList();
                var employee = pLogic.AuxiliarTables.Employees.FirstOrDefault(n => n.IdEmployee == idEmployee);
                // An employee is skipped entirely when it is missing from the auxiliary employee
                // table or has no aggregate in the range. A skipped employee gets no day rows, no
                // SelectedEmployees entry and no totals.
                if (employee == null || vs == null || vs.Count <= 0) {
                    continue;
                }
                // Absences, movements, vacations and department are read from the first aggregate
                // only and reused for every day of this employee. The per-day filters below
                // therefore rely on these lists covering the whole range.
                var resumeMonth = vs.FirstOrDefault();
                var absences = resumeMonth.Absences;
                var moviments = resumeMonth.Moviments;
                var vacations = resumeMonth.Vacations;
                var department = resumeMonth.Department;
                // The function text is computed once per employee and repeated on every day row
                // and in the totals row.
                var funcao = GetFunction(idEmployee, getResume);
                AddEmployee(model.SelectedEmployees, employee, department.Name, funcao);
                // The employee parameters are used further down only for the hour-package
                // carry-over caps.
                var eparams = pLogic.Core.GetEmployeeParametersDto(employee);
                // The schedule dictionary is filled only when ShowExpectedHoursInAllReportDays is
                // on. It is read only in the branch for days without a summary, which checks the
                // same parameter before touching it.
                var workSchedules = !pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays
                    ? new Dictionary<DateTime, ScheduleDto>()
                    : pLogic.Core.GetSchedulesDictionary(idEmployee, startDateMore10Days, endDateMore1Day);

                // These three totals are reset for each employee and grow only on days that have a
                // summary. They feed the Extra, Efective and Expected fields of the totals row.
                var extraHoursTotal = new TimeSpan();
                var delayedTimeTotal = new TimeSpan();
                var expectedWorkTimeTotal = new TimeSpan();
                var currentDate = startDate.Date;
                while (currentDate <= endDate.Date) {
                    // Days are matched by calendar date, so if several aggregates share a date,
                    // the first one wins.
                    var resume = vs.FirstOrDefault(n => n.WorkResume.Date.Date == currentDate);
                    if (resume != null) {
                        // inicio resume normal
                        var hoursPackageResume = resume.HoursPackageResume;
                        var schedule = resume.Schedule;
                        var workResume = resume.WorkResume;
                        var information = resume.WorkInformation;
                        // These are the per-day extra-hour entries of this aggregate, limited to
                        // the same date and employee. They are used only when the day's extra
                        // hours are not approved as a whole.
                        var workResumeExtraHoursAux = resume.WorkResumeExtraHours.Where(n => n.Date == workResume.Date && n.IdEmployee == employee.IdEmployee).ToList();
                        var moviments_w = moviments.Where(n => n.Date.Date == workResume.Date).ToList();
                        var movementsDetails = string.Empty;
                        // Movement justifications are gathered only when they will be shown,
                        // either as details or in place of the observations.
                        if ((showMovementsDetails || showMovementsDetailsInObservations) && moviments_w != null && moviments_w.Count > 0) {
                            foreach (var movementsJustificationDto in moviments_w) {
                                // The longer fixed phrases are removed before the bare word they
                                // contain, so no fragment is left behind. A justification made
                                // only of removed phrases trims to empty and is dropped. The kept
                                // ones are joined with "; ", which leaves a trailing separator.
                                var aux = movementsJustificationDto.Justification.Replace("Marcação Mobile", string.Empty).Replace("Mobile (Offline)", string.Empty).Replace("Mobile", string.Empty).Replace("Saída automática de horário", string.Empty).Replace("Marcação Automática", string.Empty).Replace("Portal, Página de marcação", string.Empty).Trim();
                                if (!string.IsNullOrEmpty(aux)) {
                                    movementsDetails += aux + "; ";
                                }
                            }
                        }
                        // Each of the ten mark slots has a display string and a DateTime. The
                        // string stays empty and the date keeps its default when the mark is
                        // absent, and both values go to AddDay.
                        var idHoursPackageResume = Guid.Empty;
                        var eM1 = string.Empty;
                        var eM2 = string.Empty;
                        var eM3 = string.Empty;
                        var eM4 = string.Empty;
                        var eM5 = string.Empty;
                        var eM6 = string.Empty;
                        var eM7 = string.Empty;
                        var eM8 = string.Empty;
                        var eM9 = string.Empty;
                        var eM10 = string.Empty;

                        var eM1Dominio = new DateTime(2000, 1, 1);
                        var eM2Dominio = new DateTime(2000, 1, 1);
                        var eM3Dominio = new DateTime(2000, 1, 1);
                        var eM4Dominio = new DateTime(2000, 1, 1);
                        var eM5Dominio = new DateTime(2000, 1, 1);
                        var eM6Dominio = new DateTime(2000, 1, 1);
                        var eM7Dominio = new DateTime(2000, 1, 1);
                        var eM8Dominio = new DateTime(2000, 1, 1);
                        var eM9Dominio = new DateTime(2000, 1, 1);
                        var eM10Dominio = new DateTime(2000, 1, 1);

                        // A mark counts as present only when its year is after 2007; otherwise
                        // both its text and its date keep their defaults. A present mark on or
                        // after the next midnight gets a trailing asterisk, so a mark at 01:10 of
                        // the following day shows as 01:10*. With showMovementsOrigin, the text
                        // from GetMovementLocation for that mark is appended. Slots M2 to M10
                        // repeat these steps.
                        if (workResume.M1.Year > 2007) {
                            eM1Dominio = workResume.M1;
                            eM1 = Utils.DateTimeToStringOnlyHourAbbreviated(eM1Dominio);
                            if (eM1Dominio >= currentDate.Date.AddDays(1)) {
                                eM1 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM1 += GetMovementLocation(moviments_w, eM1Dominio);
                            }
                        }

                        if (workResume.M2.Year > 2007) {
                            eM2Dominio = workResume.M2;
                            eM2 = Utils.DateTimeToStringOnlyHourAbbreviated(eM2Dominio);
                            if (eM2Dominio >= currentDate.Date.AddDays(1)) {
                                eM2 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM2 += GetMovementLocation(moviments_w, eM2Dominio);
                            }
                        }

                        if (workResume.M3.Year > 2007) {
                            eM3Dominio = workResume.M3;
                            eM3 = Utils.DateTimeToStringOnlyHourAbbreviated(eM3Dominio);
                            if (eM3Dominio >= currentDate.Date.AddDays(1)) {
                                eM3 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM3 += GetMovementLocation(moviments_w, eM3Dominio);
                            }
                        }

                        if (workResume.M4.Year > 2007) {
                            eM4Dominio = workResume.M4;
                            eM4 = Utils.DateTimeToStringOnlyHourAbbreviated(eM4Dominio);
                            if (eM4Dominio >= currentDate.Date.AddDays(1)) {
                                eM4 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM4 += GetMovementLocation(moviments_w, eM4Dominio);
                            }
                        }

                        if (workResume.M5.Year > 2007) {
                            eM5Dominio = workResume.M5;
                            eM5 = Utils.DateTimeToStringOnlyHourAbbreviated(eM5Dominio);
                            if (eM5Dominio >= currentDate.Date.AddDays(1)) {
                                eM5 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM5 += GetMovementLocation(moviments_w, eM5Dominio);
                            }
                        }

                        if (workResume.M6.Year > 2007) {
                            eM6Dominio = workResume.M6;
                            eM6 = Utils.DateTimeToStringOnlyHourAbbreviated(eM6Dominio);
                            if (eM6Dominio >= currentDate.Date.AddDays(1)) {
                                eM6 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM6 += GetMovementLocation(moviments_w, eM6Dominio);
                            }
                        }

                        if (workResume.M7.Year > 2007) {
                            eM7Dominio = workResume.M7;
                            eM7 = Utils.DateTimeToStringOnlyHourAbbreviated(eM7Dominio);
                            if (eM7Dominio >= currentDate.Date.AddDays(1)) {
                                eM7 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM7 += GetMovementLocation(moviments_w, eM7Dominio);
                            }
                        }

                        if (workResume.M8.Year > 2007) {
                            eM8Dominio = workResume.M8;
                            eM8 = Utils.DateTimeToStringOnlyHourAbbreviated(eM8Dominio);
                            if (eM8Dominio >= currentDate.Date.AddDays(1)) {
                                eM8 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM8 += GetMovementLocation(moviments_w, eM8Dominio);
                            }
                        }

                        if (workResume.M9.Year > 2007) {
                            eM9Dominio = workResume.M9;
                            eM9 = Utils.DateTimeToStringOnlyHourAbbreviated(eM9Dominio);
                            if (eM9Dominio >= currentDate.Date.AddDays(1)) {
                                eM9 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM9 += GetMovementLocation(moviments_w, eM9Dominio);
                            }
                        }

                        if (workResume.M10.Year > 2007) {
                            eM10Dominio = workResume.M10;
                            eM10 = Utils.DateTimeToStringOnlyHourAbbreviated(eM10Dominio);
                            if (eM10Dominio >= currentDate.Date.AddDays(1)) {
                                eM10 += "*";
                            }
                            if (showMovementsOrigin) {
                                eM10 += GetMovementLocation(moviments_w, eM10Dominio);
                            }
                        }

                        // timeWorked is the day's minimum work hours and feeds the expected total.
                        // The effective hours come from full or plain effective hours, depending
                        // on FullEffectiveHours.
                        var timeWorked = Utils.DateTimeToStringOnlyHourAbbreviated(workResume.MinWorkHours);
                        var timeEfetive = Utils.DateTimeToStringOnlyHourAbbreviated(
                            workResume.FullEfectiveWorkHours, true);
                        var minWorkHours = pLogic.Parameters.ParametersDto.FullEffectiveHours
                            ? timeEfetive
                            : Utils.DateTimeToStringOnlyHourAbbreviated(
                                workResume.EfectiveWorkHours, true);
                        // When the day carries a manual effective value, that value replaces the
                        // computed one both in the displayed text and in hoursEfectiveWork below.
                        var manual = workResume.EfectiveWorkHoursManual;
                        var expected = Utils.DateTimeToStringOnlyHourAbbreviated(
                            workResume.EfectiveWorkHoursManualValue);
                        var efectWorkHoursToDisplay = manual ? expected : minWorkHours;


                        // Approved days use the stored display text as it is. Otherwise the value
                        // starts at "00:00" and, when per-day entries exist, only the approved
                        // entries are summed by their hour, minute and second parts. For example,
                        // approved entries of 01:20 and 00:45 give 02:05.
                        var extraHours = workResume.ExtraHoursToDisplay;
                        if (!workResume.ExtraHoursAproved) {
                            extraHours = "00:00";
                            if (workResumeExtraHoursAux != null && workResumeExtraHoursAux.Count > 0) {
                                var dt = DateTime.Now.Date;
                                foreach (var workResumeExtraHour in workResumeExtraHoursAux) {
                                    if (workResumeExtraHour.ExtraHoursApproved) {
                                        dt = dt.AddHours(workResumeExtraHour.ExtraHours.Hour).AddMinutes(workResumeExtraHour.ExtraHours.Minute).AddSeconds(workResumeExtraHour.ExtraHours.Second);
                                    }
                                }
                                var copyDateTime = dt;
                                // Rounding splits the hour into steps of MinTimeForExtraHours
                                // minutes, giving 60 divided by the step intervals, and fixes only
                                // the minute part of the summed time. Rounding up applies when the
                                // part past the last step is at least half a step; otherwise the
                                // minutes drop to the last step. Seconds are cleared only when a
                                // rounding happens.
                                if (pLogic.Parameters.ParametersDto.RoundExtraHours) {
                                    var roundToMinutes = Convert.ToInt32(pLogic.Parameters.ParametersDto.MinTimeForExtraHours);
                                    var times = 60 / roundToMinutes;
                                    for (int i = 0; i < times; i++) {
                                        if (i == 0) {
                                            // The first interval covers minutes strictly between 0
                                            // and one step. Rounding down there goes to the whole
                                            // hour, and rounding up goes to the first step.
                                            if ((copyDateTime.Minute > 0) && (copyDateTime.Minute < roundToMinutes)) {
                                                if (pLogic.Parameters.ParametersDto.RoundExtraHoursUp) {
                                                    double half = pLogic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
                                                    if (copyDateTime.Minute >= half) {
                                                        copyDateTime = copyDateTime.AddMinutes(roundToMinutes - copyDateTime.Minute);
                                                        copyDateTime = copyDateTime.AddSeconds(-copyDateTime.Second);
                                                    }
                                                    else {
                                                        copyDateTime = copyDateTime.AddMinutes(-copyDateTime.Minute);
                                                        copyDateTime = copyDateTime.AddSeconds(-copyDateTime.Second);
                                                    }
                                                }
                                                else {
                                                    copyDateTime = copyDateTime.AddMinutes(-copyDateTime.Minute);
                                                    copyDateTime = copyDateTime.AddSeconds(-copyDateTime.Second);    
                                                }
                                            }
                                        }
                                        else {
                                            // The other intervals cover minutes strictly inside
                                            // step i. With a 10-minute step, 37 rounds up to 40 or
                                            // down to 30. 55 rounds up into the next hour at
                                            // minute 0. A minute exactly on a boundary, such as
                                            // 30, matches no interval and stays as it is, seconds
                                            // included.
                                            if ((copyDateTime.Minute > roundToMinutes * (i)) && (copyDateTime.Minute < roundToMinutes * (i + 1))) {
                                                if (pLogic.Parameters.ParametersDto.RoundExtraHoursUp) {
                                                    double half = pLogic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
                                                    var rest = copyDateTime.Minute - roundToMinutes * (i);
                                                    if (rest >= half) {
                                                        copyDateTime = copyDateTime.AddMinutes(roundToMinutes - rest);
                                                        copyDateTime = copyDateTime.AddSeconds(-copyDateTime.Second);
                                                    }
                                                    else {
                                                        var m = copyDateTime.Minute;
                                                        copyDateTime = copyDateTime.AddMinutes(roundToMinutes * (i) - m);
                                                        copyDateTime = copyDateTime.AddSeconds(-copyDateTime.Second);
                                                    }
                                                }
                                                else {
                                                    var m = copyDateTime.Minute;
                                                    copyDateTime = copyDateTime.AddMinutes(roundToMinutes * (i) - m);
                                                    copyDateTime = copyDateTime.AddSeconds(-copyDateTime.Second);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Hours and minutes are zero-padded to two digits, so 2 h 5 min
                                // becomes 02:05, the form that the hh:mm parse below expects.
                                extraHours = (copyDateTime.Hour >= 10 ? copyDateTime.Hour.ToString() : "0" + copyDateTime.Hour) + ":" + (copyDateTime.Minute >= 10 ? copyDateTime.Minute.ToString() : "0" + copyDateTime.Minute);
                            }
                        }

                        // Text that is not in two-digit hh:mm form is skipped rather than raising,
                        // so such a day adds nothing to that total.
                        if (TimeSpan.TryParseExact(timeWorked, "hh\\:mm", CultureInfo.InvariantCulture, out TimeSpan timeWorkedTimeSpan)) {
                            expectedWorkTimeTotal += timeWorkedTimeSpan;
                        }

                        // delayedTimeTotal sums the displayed effective hours, manual value
                        // included, and feeds the Efective field of the totals row.
                        if (TimeSpan.TryParseExact(efectWorkHoursToDisplay, "hh\\:mm", CultureInfo.InvariantCulture, out TimeSpan timeWorkedTimeSpan1)) {
                            delayedTimeTotal += timeWorkedTimeSpan1;
                        }

                        if (TimeSpan.TryParseExact(extraHours, "hh\\:mm", CultureInfo.InvariantCulture, out TimeSpan timeWorkedTimeSpan2)) {
                            extraHoursTotal += timeWorkedTimeSpan2;
                        }

                        // bdHours is the stored extra-hours value, and it is formatted
                        // independently of the approval and rounding logic above.
                        var bdHours = Utils.DateTimeToStringOnlyHourAbbreviated(workResume.ExtraHours, true);
                        var lateTime = Utils.DateTimeToStringOnlyHourAbbreviated(workResume.LateTime);
                        // Observations show the work information name, unless
                        // showMovementsDetailsInObservations swaps in the gathered movement
                        // justifications.
                        var observations = information.Name;
                        if (showMovementsDetailsInObservations) {
                            observations = movementsDetails;
                        }
                        // Absence text variants follow a fixed precedence: details first, then
                        // code, then name only, and otherwise the default description.
                        var absenceDescription = workResume.AbsenceDescription;
                        if (showAbsenceDetails) {
                            absenceDescription = workResume.AbsenceDescriptionDetails;
                        }
                        else if (showAbsenceCode) {
                            absenceDescription = workResume.AbsenceDescriptionCode;
                        }
                        else if (showAbsenceOnlyName) {
                            absenceDescription = workResume.AbsenceDescriptionOnlyName;
                        }
                        // HasExceptions is stored as a number, and only the value 1 counts as an
                        // exception.
                        var hasExceptions = workResume.HasExceptions == 1;
                        var fault = workResume.Fault;
                        var scheduleHours = workResume.HoursExpectedWork;
                        var hoursEfectiveWork = manual ? workResume.HoursEfectiveWorkManualValue : workResume.HoursEfectiveWork;
                        var lateTimeH = workResume.HoursLateTime;
                        var extraTimeH = workResume.HoursExtra;
                        var textColor = workResume.TextColor;
                        var backColor = workResume.BackColor;
                        var ScheduleName = schedule.Name;
                        // The stored extra-hours figure is replaced by the minutes in the
                        // displayed extra-hours text, so "02:30" gives 150. Text that cannot be
                        // split or converted gives 0.
                        try {
                            var parts = extraHours.Split(':');
                            extraTimeH = (Convert.ToInt32(parts[0]) * 60) + Convert.ToInt32(parts[1]);
                        }
                        catch {
                            extraTimeH = 0;
                        }

                        // The six hour-package strings default to "00:00" and keep that value
                        // whenever the matching package data is missing.
                        var extra1 = "00:00";
                        var extra2 = "00:00";
                        var extraGeral1 = "00:00";
                        var extraGeral2 = "00:00";
                        var extraGeralFinal1 = "00:00";
                        var extraGeralFinal2 = "00:00";

                        var previousMonth = currentDate.AddMonths(-1);
                        var previous = 0;
                        // The carry-over is the balance of the package for the previous calendar
                        // month. In months 1, 5 and 9 it is capped by HourPackageMaxQuarterPass,
                        // and in every month by HourPackageMaxMonthPass, with a zero cap meaning
                        // no limit. For example, a balance of 600 with caps 480 and 300 ends at
                        // 300.
                        var hourPackageForMonthPrevious = employeeHourPackages.FirstOrDefault(n => n.IdEmployee == idEmployee && n.Year == previousMonth.Year && n.Month == previousMonth.Month);
                        if (hourPackageForMonthPrevious != null) {
                            previous = (int)hourPackageForMonthPrevious.Balance;
                            if (eparams.HourPackageMaxQuarterPass > 0) {
                                if (currentDate.Month == 1 || currentDate.Month == 5 || currentDate.Month == 9) {
                                    if (previous > eparams.HourPackageMaxQuarterPass && eparams.HourPackageMaxQuarterPass > 0) {
                                        previous = eparams.HourPackageMaxQuarterPass;
                                    }
                                }
                            }
                            if (previous > eparams.HourPackageMaxMonthPass && eparams.HourPackageMaxMonthPass > 0) {
                                previous = eparams.HourPackageMaxMonthPass;
                            }
                            // Minutes are shown as signed hh:mm with the sign placed once in
                            // front. For example, -95 minutes gives a TotalHours of -1.58, which
                            // truncates to 1, and -35 minutes become 35, so the result is -01:35.
                            // Hours past 99 keep all their digits.
                            var totalTimeSpan = TimeSpan.FromMinutes(previous);
                            var hh = "";
                            if (totalTimeSpan.TotalHours < 0) hh = "-";
                            var hhs = ((int)totalTimeSpan.TotalHours).ToString().Replace("-", "");
                            if (hhs.Length < 2) hhs = "0" + hhs;
                            var mms = totalTimeSpan.Minutes.ToString().Replace("-", "");
                            if (mms.Length < 2) mms = "0" + mms;
                            extra1 = $"{hh}{hhs}:{mms}";
                        }

                        // This sums the package summaries dated from one month before the current
                        // day up to the day. Each summary uses its manual total when flagged
                        // manual and its computed total otherwise.
                        var hourPackageResumeList = employeeHourPackageResume.Where(n => n.IdEmployee == idEmployee && n.Date >= currentDate.Date.AddMonths(-1) && n.Date <= currentDate).ToList();
                        if (hourPackageResumeList != null && hourPackageResumeList.Count > 0) {
                            var total = 0;
                            foreach (var hourPackageResumeDto in hourPackageResumeList) {
                                if (hourPackageResumeDto.Manual) {
                                    total += (int)hourPackageResumeDto.TotalManual;
                                } else {
                                    total += (int)hourPackageResumeDto.Total;
                                }
                            }

                            var totalTimeSpan = TimeSpan.FromMinutes(total);
                            var hh = "";
                            if (totalTimeSpan.TotalHours < 0) hh = "-";
                            var hhs = ((int)totalTimeSpan.TotalHours).ToString().Replace("-", "");
                            if (hhs.Length < 2) hhs = "0" + hhs;
                            var mms = totalTimeSpan.Minutes.ToString().Replace("-", "");
                            if (mms.Length < 2) mms = "0" + mms;
                            extraGeralFinal1 = $"{hh}{hhs}:{mms}";

                            // The second figure adds the capped carry-over from the previous month
                            // to the window sum. It stays equal to the window sum when no previous
                            // package exists.
                            total += previous;
                            totalTimeSpan = TimeSpan.FromMinutes(total);
                            hh = "";
                            if (totalTimeSpan.TotalHours < 0) hh = "-";
                            hhs = ((int)totalTimeSpan.TotalHours).ToString().Replace("-", "");
                            if (hhs.Length < 2) hhs = "0" + hhs;
                            mms = totalTimeSpan.Minutes.ToString().Replace("-", "");
                            if (mms.Length < 2) mms = "0" + mms;
                            extraGeralFinal2 = $"{hh}{hhs}:{mms}";
                        }

                        // The day's own package summary provides the computed total and the manual
                        // total, both formatted the same signed way.
                        if (hoursPackageResume != null) {
                            idHoursPackageResume = hoursPackageResume.IdHoursPackageResume;

                            var totalTimeSpan = TimeSpan.FromMinutes(hoursPackageResume.Total);
                            var hh = "";
                            if (totalTimeSpan.TotalHours < 0) hh = "-";
                            var hhs = ((int)totalTimeSpan.TotalHours).ToString().Replace("-", "");
                            if (hhs.Length < 2) hhs = "0" + hhs;
                            var mms = totalTimeSpan.Minutes.ToString().Replace("-", "");
                            if (mms.Length < 2) mms = "0" + mms;
                            extraGeral2 = $"{hh}{hhs}:{mms}";

                            totalTimeSpan = TimeSpan.FromMinutes(hoursPackageResume.TotalManual);
                            hh = "";
                            if (totalTimeSpan.TotalHours < 0) hh = "-";
                            hhs = ((int)totalTimeSpan.TotalHours).ToString().Replace("-", "");
                            if (hhs.Length < 2) hhs = "0" + hhs;
                            mms = totalTimeSpan.Minutes.ToString().Replace("-", "");
                            if (mms.Length < 2) mms = "0" + mms;
                            extraGeral1 = $"{hh}{hhs}:{mms}";

                            // extra2 is filled only for approved summaries, and it takes the
                            // manual or the computed total according to the Manual flag.
                            if (hoursPackageResume.Approved) {
                                if (hoursPackageResume.Manual) {
                                    extra2 = extraGeral1;
                                }
                                else {
                                    extra2 = extraGeral2;
                                }
                            }
                        }

                        // Night work is formatted from the time-of-day part of the stored
                        // DateTime.
                        var nightWork = workResume.NightWork.ToString("HH:mm");
                        var aditionalHours = Utils.DateTimeToStringOnlyHourAbbreviated(workResume.ExtraHoursManualValue);
                        var isClosed = workResume.Closed;
                        var closedForEmployee = workResume.ClosedToEmployees;
                        var observationsDayWorkResume = workResume.Observations;
                        // The nineteen per-type extra-hour columns default to "00:00" in hours
                        // format and to empty text in decimal format, so unused columns match the
                        // chosen format.
                        var nextHoursEmployee1 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee2 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee3 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee4 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee5 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee6 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee7 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee8 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee9 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee10 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee11 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee12 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee13 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee14 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee15 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee16 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee17 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee18 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var nextHoursEmployee19 = paramExtraHoursFormatHHmm ? "00:00" : "";
                        var zonesDescription = "";

                        // Zone names come from each movement's zone id when it has one. Otherwise,
                        // non-zero coordinates are resolved through GetZoneDtoByCoordinates, with
                        // commas replaced by dots. Names are joined with " | ", and repeated zones
                        // are not merged.
                        if (showZones && moviments_w != null && pLogic.AuxiliarTables.Zones != null && pLogic.AuxiliarTables.Zones.Count > 0) {
                            foreach (var movementDto in moviments_w) {
                                string latitude = movementDto.Latitude?.ToString() ?? string.Empty;
                                string longitude = movementDto.Longitude?.ToString() ?? string.Empty;

                                if (movementDto.IdZones != null) {
                                    var zone = pLogic.AuxiliarTables.Zones.FirstOrDefault(n => n.IdZones == movementDto.IdZones);
                                    if (zone != null) {
                                        zonesDescription += zonesDescription == "" ? zone.Name : " | " + zone.Name;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude) && latitude != "0" && longitude != "0") {
                                    // A resolved zone is written back to the movement and saved,
                                    // so later reports find the zone id directly.
                                    var resultZone = pLogic.Core.GetZoneDtoByCoordinates(null, latitude.ToString().Replace(",", "."), longitude.ToString().Replace(",", "."), true);
                                    if (resultZone.Success && resultZone.Data != null) {
                                        movementDto.IdZones = resultZone.Data.IdZones;
                                        pLogic.Database.UpdateMovementDto(movementDto);
                                        zonesDescription += zonesDescription == "" ? resultZone.Data.Name : " | " + resultZone.Data.Name;
                                    }
                                }
                            }
                        }

                        // This fills the per-type extra-hour columns from this employee's records
                        // dated on the current day.
                        if (getParamExtraHours && employeeExtraHours != null && employeeExtraHours.Count > 0) {
                            var employeeHoursListAux = employeeExtraHours.Where(_ => _.IdEmployee == idEmployee && _.Date == currentDate).ToList();
                            if (employeeHoursListAux != null && employeeHoursListAux.Count > 0) {
                                decimal ToDaySundayHolidayNocturn = 0;
                                foreach (var extraHoursDto in employeeHoursListAux) {
                                    var quantity = extraHoursDto.Quantity;
                                    // A type missing from the type table gives a factor of 0, so
                                    // its quantity becomes 0.
                                    var factor = pLogic.AuxiliarTables?.TypeExtraHours?.FirstOrDefault(x => x.IdTypeExtraHours == extraHoursDto.IdTypeExtraHours)?.Factor;
                                    var factorDécimal = factor ?? default(decimal);
                                    quantity = quantity * factorDécimal;
                                    // The weighted quantity is shown either as hours text through
                                    // SharedUtils.HoursToHourFormat or as a decimal rounded to two
                                    // places. For example, 2 hours at factor 1.5 gives 3.
                                    var str = paramExtraHoursFormatHHmm ? SharedUtils.HoursToHourFormat(Convert.ToDouble(quantity)) : Math.Round(quantity, 2).ToString();
                                    // Each known type fills its own column, so when a day has
                                    // several records of one type the last one wins. Types
                                    // matching none of the branches are ignored.
                                    if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursDefault) {
                                        nextHoursEmployee1 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHour) {
                                        nextHoursEmployee2 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHour) {
                                        nextHoursEmployee3 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursThirdExtraHour) {
                                        nextHoursEmployee4 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursSaturdays) {
                                        nextHoursEmployee5 = str;
                                        // With extraHoursSaturdaySundayHolidayHasDayOff on,
                                        // Saturday, Sunday and holiday quantities are also added
                                        // to the combined amount shown in column 13.
                                        if (extraHoursSaturdaySundayHolidayHasDayOff) {
                                            ToDaySundayHolidayNocturn += quantity;
                                        }
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursSundays) {
                                        nextHoursEmployee6 = str;
                                        if (extraHoursSaturdaySundayHolidayHasDayOff) {
                                            ToDaySundayHolidayNocturn += quantity;
                                        }
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursHolidays) {
                                        nextHoursEmployee7 = str;
                                        if (extraHoursSaturdaySundayHolidayHasDayOff) {
                                            ToDaySundayHolidayNocturn += quantity;
                                        }
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursDay) {
                                        nextHoursEmployee8 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursNight) {
                                        nextHoursEmployee9 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursNocturnal) {
                                        nextHoursEmployee10 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursUntilLimit) {
                                        nextHoursEmployee11 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursAfterLimit) {
                                        nextHoursEmployee12 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursOnDayOff) {
                                        ToDaySundayHolidayNocturn += quantity;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursWorkOnHolidays) {
                                        nextHoursEmployee14 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursWorkOnSundays) {
                                        nextHoursEmployee15 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursWorkOnSaturdays) {
                                        nextHoursEmployee16 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHourNight) {
                                        nextHoursEmployee17 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHourNight) {
                                        nextHoursEmployee18 = str;
                                    }
                                    else if (extraHoursDto.IdTypeExtraHours == Oids.idTypeExtraHoursOnDayOffNight) {
                                        nextHoursEmployee19 = str;
                                    }
                                }
                                // Column 13 is written whenever the day has records, even when the
                                // combined amount is 0.
                                nextHoursEmployee13 = paramExtraHoursFormatHHmm ? SharedUtils.HoursToHourFormat(Convert.ToDouble(ToDaySundayHolidayNocturn)) : Math.Round(ToDaySundayHolidayNocturn, 2).ToString();
                            }
                        }
                        // With showColor off, summarized days are forced to black on white. Days
                        // without a summary keep their own color choice.
                        if (!showColor) {
                            textColor = "Black";
                            backColor = "White";
                        }
                        // Diurnal work is the full effective time minus night time, formatted
                        // through SharedUtils.TimeSpanToHourFormat.
                        var normalWork = workResume.FullEfectiveWorkHoursTimeSpan;
                        var nightTime = workResume.NightWorkTimeSpan;
                        var diurnalWork = normalWork - nightTime;
                        var busyOnVacancies = workResume.IsOnVacancies;
                        var busyOnAbsences = workResume.IsOnAbsences;
                        // Roles flagged OnlyIsDataBool see only days with exceptions, and only
                        // when OnlyShowToRolesOnlyIsDataDaysWithErrors is on. All other roles see
                        // every summarized day.
                        if (!pLogic.EmployeeDetails.Role.OnlyIsDataBool || !pLogic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors || hasExceptions) {
                            // The extra and late flags are true when the text differs from
                            // "00:00". The fault flag is forced true by exceptions, and it is
                            // otherwise the stored fault or, with includeLateOnFault, any
                            // lateness.
                            AddDay(model, employee, department.Name, funcao, workResume.Date, workResume.IdWorkResume, busyOnAbsences, extraHours != "00:00", lateTime != "00:00",
                                hasExceptions ? true : fault || (includeLateOnFault && lateTime != "00:00"), eM1, eM2, eM3, eM4, eM5, eM6, eM7, eM8, eM9,
                                eM10, timeWorked, minWorkHours, extraHours, lateTime, observations, absenceDescription, hasExceptions, scheduleHours,
                                hoursEfectiveWork, lateTimeH, extraTimeH, textColor, backColor, ScheduleName, extra1, extra2,
                                extraGeralFinal1, extraGeralFinal2, eM1Dominio, eM2Dominio, eM3Dominio, eM4Dominio, eM5Dominio, eM6Dominio, eM7Dominio,
                                eM8Dominio, eM9Dominio, eM10Dominio, workResume.StartOfDay, workResume.EndOfDay, nightWork, bdHours, aditionalHours,
                                extraGeral1, idHoursPackageResume, extraGeral2, isClosed, movementsDetails, true, fault, nextHoursEmployee1, nextHoursEmployee2,
                                nextHoursEmployee3, nextHoursEmployee4, nextHoursEmployee5, nextHoursEmployee6, nextHoursEmployee7, nextHoursEmployee8,
                                nextHoursEmployee9, nextHoursEmployee10, nextHoursEmployee11, nextHoursEmployee12, nextHoursEmployee13, nextHoursEmployee14,
                                nextHoursEmployee15, nextHoursEmployee16, nextHoursEmployee17, nextHoursEmployee18, nextHoursEmployee19, zonesDescription,
                                manual, expected, efectWorkHoursToDisplay, timeEfetive, closedForEmployee, observationsDayWorkResume, SharedUtils.TimeSpanToHourFormat(diurnalWork), busyOnVacancies ? "S" : "N",
                                busyOnAbsences ? "S" : "N", schedule.IdSchedules == Oids.idSchedules ? "S" : "N");
                        }
                    }
                    else if (pLogic.Parameters.ParametersDto.AllDaysInReports || pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays) {
                        // This branch handles days without a summary, and it runs only when
                        // AllDaysInReports or ShowExpectedHoursInAllReportDays is on. Such a day
                        // starts with empty schedule, absence and color values.
                        var scheduleHours = "";
                        var absenceDescription = "";
                        var backColor = "";
                        var textColor = "";
                        var ScheduleName = "";
                        var hasExceptions = false;
                        var busyOnVacancies = false;

                        // sem resumo
                        var startDay = currentDate;
                        // Without a matching schedule, the row's day bounds run from midnight to
                        // the end returned by SharedUtils.GetEndDay.
                        var endDay = SharedUtils.GetEndDay(startDay);

                        if (pLogic.Parameters.ParametersDto.ShowExpectedHoursInAllReportDays) {
                            // Expected hours come from the schedule dictionary only when the
                            // employee has a schedule that day and the day is not a holiday.
                            if (workSchedules.ContainsKey(currentDate.Date) && workSchedules[currentDate.Date].EmployeeHasSchedule && !pLogic.Core.VerifyHolidays(currentDate, idEmployee)) {
                                var workSchedule = workSchedules[currentDate.Date];
                                ScheduleName = workSchedule.Name;
                                scheduleHours = workSchedule.MinWorkHours.ToString("HH:mm");
                                startDay = workSchedule.StartOfDay;
                                endDay = workSchedule.EndOfDay;
                            }

                            // Absences are matched by their start date only. When several match,
                            // colors come from the first absence, while the description covers all
                            // of them, and the employee is recorded among
                            // SelectedEmployeesAbsences.
                            var filteredDayAbsences = absences.Where(_ => _.Absence.StartDate.Date == currentDate).ToList();
                            if (filteredDayAbsences != null && filteredDayAbsences.Count > 0) {
                                var firstAbsence = filteredDayAbsences.First();
                                hasExceptions = true;
                                AddEmployee(model.SelectedEmployeesAbsences, employee, department.Name, funcao);
                                backColor = firstAbsence.Reason.BackColor;
                                textColor = firstAbsence.Reason.TextColor;
                                if (showAbsenceDetails) {
                                    absenceDescription = Utils.BuildAbsenceInfo(filteredDayAbsences, true);
                                }
                                else if (showAbsenceCode) {
                                    absenceDescription = Utils.BuildAbsenceInfo(filteredDayAbsences, false, true);
                                }
                                else if (showAbsenceOnlyName) {
                                    absenceDescription = Utils.BuildAbsenceInfo(filteredDayAbsences, false, false, true);
                                }
                                else {
                                    absenceDescription = Utils.BuildAbsenceInfo(filteredDayAbsences);
                                }
                            }
                            // A vacation on the day appends the vacation label, joined with " | "
                            // when an absence text is already present.
                            var filteredDayVacations = vacations.Where(_ => _.Date == currentDate).ToList();
                            busyOnVacancies = filteredDayVacations.Count > 0;
                            if (busyOnVacancies) {
                                absenceDescription = absenceDescription.Trim() == "" ? Resx.Vacations : $"{absenceDescription} | {Resx.Vacations}";
                            }
                        }

                        // A row is added when AllDaysInReports is on or a schedule was found. Its
                        // description starts from DescriptionToAppearInDaysWithoutSchedule.
                        if (pLogic.Parameters.ParametersDto.AllDaysInReports || scheduleHours != "") {
                            var textColor1 = string.Empty;
                            var backColor1 = string.Empty;
                            var absenceDescription1 = pLogic.Parameters.ParametersDto.DescriptionToAppearInDaysWithoutSchedule;
                            // With ShowAbsencesColor on, colors follow a fixed precedence:
                            // absence, then vacation, then holiday, then weekend. Only the holiday
                            // case also appends the holiday label to the description.
                            if (pLogic.Parameters.ParametersDto.ShowAbsencesColor) {
                                if (hasExceptions) {
                                    textColor1 = textColor;
                                    backColor1 = backColor;
                                }
                                else if (busyOnVacancies) {
                                    backColor1 = pLogic.Parameters.ParametersDto.VacationsBackColor;
                                    textColor1 = pLogic.Parameters.ParametersDto.VacationsTextColor;
                                }
                                else if (pLogic.Core.VerifyHolidays(currentDate, idEmployee)) {
                                    backColor1 = pLogic.Parameters.ParametersDto.HolidaysBackColor;
                                    textColor1 = pLogic.Parameters.ParametersDto.HolidaysTextColor;
                                    absenceDescription1 += $" - {Resx.Holiday}";
                                }
                                else if (Utils.IsWeekend(currentDate)) {
                                    backColor1 = pLogic.Parameters.ParametersDto.WeekendsBackColor;
                                    textColor1 = pLogic.Parameters.ParametersDto.WeekendsTextColor;
                                }
                            }
                            // For roles limited to days with errors, days without a summary never
                            // produce a row.
                            if (!pLogic.EmployeeDetails.Role.OnlyIsDataBool || !pLogic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors) {
                                // The row id is a fresh Guid only when randomId is set; otherwise
                                // every such row carries Guid.Empty.
                                var randomGuid = randomId ? Guid.NewGuid() : Guid.Empty;
                                AddDay(model, employee, department.Name, funcao, currentDate, randomGuid, hasExceptions, false, false, false,
                                    "", "", "", "", "", "", "", "", "", "", scheduleHours, "", "", "", absenceDescription1,
                                    absenceDescription, false, 0, 0, 0, 0, textColor1, backColor1, ScheduleName, "", "", "", "",
                                    null, null, null, null, null, null, null, null, null, null, startDay,
                                    endDay, "", "", "", "", null, "", false, "", false, false,
                                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                                    false, "", "", "", false, "", "", busyOnVacancies ? "S" : "N", hasExceptions ? "S" : "N", "S");
                            }
                        }
                    }
                    // The loop always advances one calendar day, summarized or not, until it
                    // passes endDate.Date.
                    currentDate = currentDate.AddDays(1);
                }
                // The totals row is built only when getResume is set, after all of this employee's
                // days have been processed.
                if (getResume) {
                    decimal dec1 = 0;
                    decimal dec2 = 0;
                    decimal dec3 = 0;
                    decimal dec4 = 0;
                    decimal dec5 = 0;
                    TimeSpan fltt = new TimeSpan();
                    TimeSpan latet = new TimeSpan();

                    // Absence time is split by reason into fault and lateness, using the Hours and
                    // Minutes of each absence.
                    foreach (var absenceAux in absences) {
                        if (absenceAux.Reason.IdReasons == Oids.idReasonsFault) {
                            fltt += new TimeSpan(absenceAux.Absence.Hours, absenceAux.Absence.Minutes, 0);
                        }
                        if (absenceAux.Reason.IdReasons == Oids.idReasonsLate) {
                            latet += new TimeSpan(absenceAux.Absence.Hours, absenceAux.Absence.Minutes, 0);
                        }
                    }

                    // Extra-hour quantities are bucketed without applying the factor. A factor of
                    // 0.5 or 0.75 decides first, and only then the Sunday, holiday or nocturnal
                    // type. So a Sunday record with factor 0.5 lands in the first bucket.
                    foreach (var extraHourAux in workResumeExtraHours) {
                        var quantity = extraHourAux.Quantity;
                        var factor = pLogic.AuxiliarTables?.TypeExtraHours?.FirstOrDefault(x => x.IdTypeExtraHours == extraHourAux.IdTypeExtraHours)?.Factor;
                        var factorDécimal = factor ?? default(decimal);

                        if (factorDécimal == 0.5M) {
                            dec1 += Math.Round(quantity, 2);
                        }
                        else if (factorDécimal == 0.75M) {
                            dec2 += Math.Round(quantity, 2);
                        }
                        else if (extraHourAux.IdTypeExtraHours == Oids.idTypeExtraHoursSundays) {
                            dec3 += Math.Round(quantity, 2);
                        }
                        else if (extraHourAux.IdTypeExtraHours == Oids.idTypeExtraHoursHolidays) {
                            dec4 += Math.Round(quantity, 2);
                        }
                        else if (extraHourAux.IdTypeExtraHours == Oids.idTypeExtraHoursNocturnal) {
                            dec5 += Math.Round(quantity, 2);
                        }
                    }

                    // Decimal totals use "0.##" with the invariant culture, so 3.50 shows as 3.5,
                    // and 1 h 30 min of fault time shows as 1.5. Expected, effective and extra
                    // totals use SharedUtils.TimeSpanToHourFormat.
                    model.Totals.Add(new WorkResumeTotalViewModel {
                        IdEmployee = idEmployee,
                        Number = employee.Number,
                        Name = employee.Name,
                        Function = funcao,
                        Department = department.Name,
                        TotalExtraHours1 = dec1.ToString("0.##", CultureInfo.InvariantCulture),
                        TotalExtraHours2 = dec2.ToString("0.##", CultureInfo.InvariantCulture),
                        TotalExtraHoursSunday = dec3.ToString("0.##", CultureInfo.InvariantCulture),
                        TotalExtraHoursHoliday = dec4.ToString("0.##", CultureInfo.InvariantCulture),
                        TotalNocturnal = dec5.ToString("0.##", CultureInfo.InvariantCulture),
                        TotalInjustified = fltt.TotalHours.ToString("0.##", CultureInfo.InvariantCulture),
                        TotalLate = latet.TotalHours.ToString("0.##", CultureInfo.InvariantCulture),
                        Expected = SharedUtils.TimeSpanToHourFormat(expectedWorkTimeTotal),
                        Efective = SharedUtils.TimeSpanToHourFormat(delayedTimeTotal),
                        Extra = SharedUtils.TimeSpanToHourFormat(extraHoursTotal)
                    });
                }
            }
            // The model holds the rows of every employee that had summaries, in the order of the
            // requested id list.
            return model;
        }

    }
}
