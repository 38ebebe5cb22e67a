/*
 * Builds, for one employee and a date range, a map from each day to its resolved schedule.
 * GetSchedulesDictionary fetches from the database any input lists the caller did not pass. It
 * then asks BuildNormalSchedulesDictionary for each day's base schedule, layering the profile,
 * scales, schedule changes and swap requests. On top of that it puts AI-assigned schedules, either
 * chosen again day by day when recalcAi is set or taken from the stored rows. Last, it can
 * recalculate each day's movements against the final schedule. VerifyHolidaysWithHalfDay
 * separately reports whether a date is a holiday for the employee and whether it is a half day.
 */
namespace time.track.logic {
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using DataLayer;
	using DevExpress.XtraReports.UI;
	using Dtos;
	using log4net;
	using time.track.utils;
	using static time.track.logic.utils.SharedUtils;

	public partial class Core {

		/// <summary>
		/// Returns (isHoliday, isHalfDay). The global IgnoreHolidays flag and Oids.idCity are the
		/// defaults, and a found employee replaces both. The first matching holiday in list order
		/// decides the half-day flag. Any exception is logged and yields (false, false).
		/// </summary>
		public (bool, bool) VerifyHolidaysWithHalfDay(DateTime date, Guid idEmployees) {
			try {
				bool? ignoreHolidays = _logic.Parameters.ParametersDto.IgnoreHolidays;
				Guid idCity = Oids.idCity;
				EmployeeDto employee = _logic.AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == idEmployees);
				if (employee != null) {
					// The employee's value replaces the global one even when it is null, and a
					// null is then treated as not ignoring, because the check below tests for !=
					// true.
					ignoreHolidays = employee.IgnoreHolidays;
					EmployeeWorkCityDto employeeWorkCity = _logic.AuxiliarTables.EmployeeWorkCities.FirstOrDefault(ewc => ewc.IdEmployee == idEmployees);
					if (employeeWorkCity != null) {
						idCity = employeeWorkCity.IdCity;
					}
				}
				if (ignoreHolidays != true) {
					// A holiday matches on an exact recurrent date or on a range that includes the
					// date; for example, a holiday running from day 10 to day 12 matches day 11.
					foreach (HolidayDto holiday in _logic.AuxiliarTables.Holidays.Where(h => h.RecurrentDate == date.Date || (h.StartDate <= date.Date && h.EndDate >= date.Date)).ToList()) {
						if (holiday.HolidayCity == Oids.idCity || holiday.HolidayCity == idCity) {
							return (true, holiday.HalfDay);
						}
					}
				}
			} catch (Exception ex) {
				// In cloud mode the client id prefixes the log entry so errors can be told apart
				// per client.
				Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
			}
			
			return (false, false);
		}

		public bool IgnoredRecalc { get; set; }

		public Core(Logic logic) {
			this._logic = logic;
		}

		/// <summary>
		/// Every list parameter that is null is loaded here for this single employee, so callers
		/// working on many employees can pass preloaded lists instead. employeeParameters,
		/// employeeAbsences and employeeVacations are never loaded here; movement recalculation
		/// needs employeeParameters. realStartDate/realEndDate can narrow the days whose movements
		/// are recalculated.
		/// </summary>
		public Dictionary<DateTime, ScheduleDto> GetSchedulesDictionary(
			Guid idEmployees,
			DateTime startDate,
			DateTime endDate,
			bool recalcMovements = false,
			List<EmployeeProfileSchedulesDto> employeesProfilesSchedules = null,
			EmployeeParameterSettings employeeParameters = null,
			List<MovementDto> movements = null,
			List<ScheduleChangeDto> scheduleChanges = null,
			List<ScaleDto> scales = null,
			List<AbsenceWithReasonDto> employeeAbsences = null,
			List<VacationDto> employeeVacations = null,
			List<ScheduleChangeRequestDto> scheduleChangeRequests = null,
			List<AiEmployeeAllowedScheduleDto> aiEmployeeAllowedSchedule = null,
			List<AiEmployeeParameterDto> aiEmployeeParameter = null,
			List<AiScheduleDto> aiScheduleDto = null,
			bool recalcAi = false,
			DateTime? realStartDate = null,
			DateTime? realEndDate = null) {

			// The database methods take a list of ids, so the single employee is wrapped in one.
			List<Guid> idEmployeesList = [idEmployees];
			//Get necessary data if not already loaded
			if (aiScheduleDto == null)
				aiScheduleDto = _logic.Database.GetAiSchedulesByEmployee(idEmployeesList);

			if (movements == null)
				movements = _logic.Database.GetMovementListDto(idEmployeesList, startDate, endDate, true);

			if (employeesProfilesSchedules == null)
				employeesProfilesSchedules = _logic.Database.GetEmployeeProfileSchedulesListDto(idEmployeesList, startDate, endDate);

			if (scheduleChanges == null)
				scheduleChanges = _logic.Database.GetScheduleChangeListDto(idEmployeesList, startDate, endDate);

			if (scheduleChangeRequests == null)
				scheduleChangeRequests = _logic.Database.GetScheduleChangeRequestListDto(idEmployeesList, startDate, endDate);

			if (scales == null)
				scales = _logic.Database.GetScaleListDto(idEmployeesList, startDate, endDate);

			Dictionary<DateTime, ScheduleDto> schedules = BuildNormalSchedulesDictionary(idEmployees, startDate, endDate, employeesProfilesSchedules, scheduleChanges, scheduleChangeRequests, scales, movements);

			// The range is inclusive of both ends: a start on day 1 and an end on day 3 give three
			// dates, each at midnight.
			IEnumerable<DateTime> allDates = Enumerable.Range(0, (endDate.Date - startDate.Date).Days + 1).Select(i => startDate.Date.AddDays(i));
			// Only AI rows inside the range are kept, and when one date has several rows only the
			// first one is used.
			Dictionary<DateTime, AiScheduleDto> aiForPeriod = aiScheduleDto.Where(a => a.Date >= startDate.Date && a.Date <= endDate.Date).GroupBy(x => x.Date).ToDictionary(g => g.Key, g => g.First());

			if (recalcAi) {
				//Load AI-related data
				if (aiEmployeeAllowedSchedule == null)
					aiEmployeeAllowedSchedule = _logic.Database.GetAiEmployeeAllowedSchedulesByEmployee(idEmployeesList);

				if (aiEmployeeParameter == null)
					aiEmployeeParameter = _logic.Database.GetAiEmployeeParametersByEmployee(idEmployeesList);

				// Parameter sets starting after the range can never apply, so they are dropped;
				// the ordering feeds GetActiveParameters.
				List<AiEmployeeParameterDto> aiParamsOrdered = [.. aiEmployeeParameter.Where(p => p.StartDate <= endDate.Date).OrderBy(p => p.StartDate)];
				List<AiEmployeeAllowedScheduleDto> aiAllowedList = [.. aiEmployeeAllowedSchedule.Where(a => a.StartDate <= endDate.Date)];
				// A separate list, so the removals below never change the movements list itself.
				List<MovementDto> aiMovementsSimulated = movements != null ? movements.Where(m => m.IdEmployee == idEmployees).Select(m => m.Clone()).ToList() : null;

				foreach (DateTime day in allDates) {
					// A manual AI entry is fixed for its day and skips every choice rule below.
					if (aiForPeriod.TryGetValue(day, out AiScheduleDto manualSchedule) && manualSchedule.IsManual) {
						schedules[day] = BuildScheduleForDay(idEmployees, day, manualSchedule.IdSchedule);
						continue;
					}

					// Days skipped by these checks keep the base schedule from
					// BuildNormalSchedulesDictionary.
					AiEmployeeParameterDto currentParams = GetActiveParameters(aiParamsOrdered, day);
					if (currentParams == null)
						continue;

					List<Guid> allowedIds = GetAllowedScheduleIdsForDate(aiAllowedList, day);
					if (allowedIds.Count == 0)
						continue;

					if (!IsDayAllowed(currentParams.AllowedDays, day, VerifyHolidays(day, idEmployees)))
						continue;

					Guid chosenId = ChooseBestScheduleId(allowedIds, day, idEmployees, aiMovementsSimulated);

					// When no schedule was chosen but the current run of worked days is still
					// shorter than MinConsecutiveWorkDays, the previous day's schedule is carried
					// forward if it is allowed today. With a minimum of 3 and a streak of 2,
					// yesterday's id is reused.
					if (chosenId == Guid.Empty) {
						int streak = GetStreakSoFar(schedules, day);
						if (streak > 0 && streak < currentParams.MinConsecutiveWorkDays) {
							if (schedules.TryGetValue(day.AddDays(-1), out ScheduleDto prev) && prev != null && prev.EmployeeHasSchedule && allowedIds.Contains(prev.IdSchedules)) {
								chosenId = prev.IdSchedules;
							}
						}
					}

					// Guid.Empty can still reach here when nothing was chosen and nothing was
					// carried forward.
					ScheduleDto aiSchedule = BuildScheduleForDay(idEmployees, day, chosenId);
					schedules[day] = aiSchedule;

					// Movements on a day that received a schedule are removed from the simulated
					// list, so later days' choices cannot use them again.
					if (chosenId != Guid.Empty && aiMovementsSimulated != null) {
						foreach (MovementDto mov in aiMovementsSimulated.Where(m => m.Date.Date == day.Date).ToList()) {
							aiMovementsSimulated.Remove(mov);
						}
					}

					// The choice is recorded in aiForPeriod, with Oids.idSchedules standing for no
					// choice.
					SaveConsecutiveDaysChange(aiForPeriod, day, chosenId == Guid.Empty ? Oids.idSchedules : chosenId, idEmployees);
				}

				// Runs only after every day has been assigned, because the consecutive-day rules
				// look at the whole range.
				ApplyConsecutiveDaysRules(schedules, [.. allDates], aiParamsOrdered, idEmployees, aiForPeriod);
			} else {
				// Not recalculating AI, but the stored schedules from aiForPeriod must still be applied if any
				foreach (KeyValuePair<DateTime, AiScheduleDto> kv in aiForPeriod) {
					// Stored AI rows replace the base schedule on their dates.
					schedules[kv.Key] = BuildScheduleForDay(idEmployees, kv.Key, kv.Value.IdSchedule);
				}
			}

			// Ensure BD-AI overlap/start/end alerts are correctly computed now that AI schedules are finalized
			if (aiForPeriod.Count > 0) {
				ApplyOverlapRulesToAiSchedules(schedules, [.. allDates]);
			}

			// --- MOVEMENTS RECALCULATION BLOCK ---
			if (recalcMovements && employeeParameters != null) {
				// Without an explicit real range, the whole requested range is recalculated.
				if (realStartDate == null) {
					realStartDate = startDate;
					realEndDate = endDate;
				}

				// Days with no entry in schedules are skipped.
				foreach (DateTime day in Enumerable.Range(0, (realEndDate.Value.Date - realStartDate.Value.Date).Days + 1).Select(i => realStartDate.Value.Date.AddDays(i))) {
					if (schedules.TryGetValue(day, out ScheduleDto aiSchedule)) {
						List<MovementDto> dayMovements = [.. movements.Where(m => m.IdEmployee == idEmployees && m.Date.Date == day.Date).OrderBy(m => m.Date)];
						if (dayMovements.Count > 0) {
							RecalcMovements(dayMovements, aiSchedule, day, employeeParameters, employeeAbsences, employeeVacations);
						}

						if (_logic.Parameters.ParametersDto.AutomaticOutOnDayEnd) {
							// An odd count means a clock-in with no matching clock-out, so the day
							// is closed automatically when AutomaticOutOnDayEnd is on. The count
							// comes from the list taken before RecalcMovements ran.
							if (dayMovements.Count % 2 != 0)
								AutomaticCloseDaysDto(idEmployees, dayMovements, aiSchedule, false);
						}
					}
				}
			}

			return schedules;
		}

		/// <summary>
		/// Precedence, lowest to highest: profile, then scales (filling only days whose id is
		/// Guid.Empty), then schedule changes, then swap requests. Only dates already present in
		/// the profile map are touched. Each day is then expanded into a window from StartOfDay to
		/// EndOfDay with entry, exit and fixed times, and each day's window is adjusted against its
		/// neighbours.
		/// </summary>
		Dictionary<DateTime, ScheduleDto> BuildNormalSchedulesDictionary(Guid idEmployees, DateTime startDate, DateTime endDate, List<EmployeeProfileSchedulesDto> employeesProfilesSchedules, List<ScheduleChangeDto> scheduleChanges, List<ScheduleChangeRequestDto> scheduleChangeRequests, List<ScaleDto> scales, List<MovementDto> movements) {

			EmployeeProfileSchedulesDto employeesPeriodScheduleDto = employeesProfilesSchedules.Where(x => x.IdEmployees == idEmployees).FirstOrDefault();
			if (employeesPeriodScheduleDto == null) {
				// With no profile, every day gets Oids.idSchedules. The keys keep startDate's time
				// of day, unlike the .Date keys used by the other lookups.
				employeesPeriodScheduleDto = new EmployeeProfileSchedulesDto {
					IdEmployees = idEmployees,
					Schedule = Enumerable.Range(0, (endDate - startDate).Days + 1).ToDictionary(day => startDate.AddDays(day), day => Oids.idSchedules)
				};
			}
			List<ScheduleChangeDto> scheduleChangesToProcess = scheduleChanges.Where(x => x.IdEmployee == idEmployees).ToList();
			// In a swap request, target 1 takes employee 2's schedule and target 2 takes employee
			// 1's.
			List<ScheduleChangeRequestDto> scheduleChangeRequestsToProcess = scheduleChangeRequests.Where(x => x.IdEmployeesTarget1 == idEmployees || x.IdEmployeesTarget2 == idEmployees).ToList();
			List<ScaleDto> scalesToProcess = scales.Where(x => x.IdEmployees == idEmployees).ToList();
			if (scalesToProcess != null && employeesPeriodScheduleDto != null && scalesToProcess.Count > 0) {
				foreach (ScaleDto scale in scalesToProcess) {
					if (employeesPeriodScheduleDto.Schedule.ContainsKey(scale.Date.Date)) {
						if (employeesPeriodScheduleDto.Schedule[scale.Date.Date] == Guid.Empty) {
							employeesPeriodScheduleDto.Schedule[scale.Date.Date] = scale.IdSchedules;
						}
					}
				}
			}
			if (employeesPeriodScheduleDto != null && scheduleChangesToProcess != null && scheduleChangesToProcess.Count > 0) {
				foreach (ScheduleChangeDto scheduleChange in scheduleChangesToProcess) {
					if (employeesPeriodScheduleDto.Schedule.ContainsKey(scheduleChange.Date.Date)) {
						employeesPeriodScheduleDto.Schedule[scheduleChange.Date.Date] = scheduleChange.IdScheduleAfter;
					}
				}
			}
			if (employeesPeriodScheduleDto != null && scheduleChangeRequestsToProcess != null && scheduleChangeRequestsToProcess.Count > 0) {
				foreach (ScheduleChangeRequestDto scheduleChangeRequest in scheduleChangeRequestsToProcess) {
					if (employeesPeriodScheduleDto.Schedule.ContainsKey(scheduleChangeRequest.Date.Date)) {
						if (scheduleChangeRequest.IdEmployeesTarget1 == idEmployees) {
							employeesPeriodScheduleDto.Schedule[scheduleChangeRequest.Date.Date] = scheduleChangeRequest.IdSchedulesEmployee2;
						} else if (scheduleChangeRequest.IdEmployeesTarget2 == idEmployees) {
							employeesPeriodScheduleDto.Schedule[scheduleChangeRequest.Date.Date] = scheduleChangeRequest.IdSchedulesEmployee1;
						}
					}
				}
			}
			Dictionary<DateTime, ScheduleDto> schedules = [];
			ScheduleDto previousSchedule = null, currentSchedule = null;
			// Entry i+1 is treated as the following day, so the previous/next logic depends on
			// this enumeration order.
			List<KeyValuePair<DateTime, Guid>> scheduleEntries = [.. employeesPeriodScheduleDto.Schedule];
			for(int i = 0; i < scheduleEntries.Count; i++) {
				DateTime currentDateTime = scheduleEntries[i].Key;
				Guid scheduleGuid = scheduleEntries[i].Value;
				currentSchedule = GetSchedule(scheduleGuid);
				currentSchedule.IdEmployees = idEmployees;
				currentSchedule.Date = currentDateTime;
				// Only the one fixed id compared here counts as having no schedule; IsEmpty is its
				// inverse.
				currentSchedule.EmployeeHasSchedule = currentSchedule.IdSchedules.ToString() != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
				currentSchedule.IsEmpty = !currentSchedule.EmployeeHasSchedule;
				currentSchedule.TsExpectedWorkHours = currentSchedule.MinWorkHours.TimeOfDay;
				currentSchedule.TsIsentoBreakTime = currentSchedule.IsentoBreakTime.TimeOfDay;
				currentSchedule.NotDiscountBreakIfWorkLessThanMinutes = currentSchedule.NotDiscountBreakIfWorkLessThan.Hour * 60 + currentSchedule.NotDiscountBreakIfWorkLessThan.Minute;
				// This compares full DateTime values, not just dates.
				currentSchedule.ChangedSchedule = scheduleChangesToProcess.Any(x => x.Date == currentDateTime) || scheduleChangeRequestsToProcess.Any(x => x.Date == currentDateTime);
				currentSchedule.SchoolSchedule = false;
				// The window starts at HourToChangeDay on the date, or on the day before when
				// StartPreviousDay is set. For example, a 06:00 change hour on day 5 gives 06:00
				// on day 5 through 05:59:59 on day 6.
				currentSchedule.StartOfDay = currentDateTime.Add(currentSchedule.HourToChangeDay.TimeOfDay).AddDays(currentSchedule.StartPreviousDay ? -1 : 0);
				currentSchedule.EndOfDay = currentSchedule.StartOfDay.Add(new TimeSpan(23, 59, 59));
				// An overlap with the previous window pushes this start to one second after the
				// previous end. The exception is a day with a schedule that follows a day without
				// one: that day keeps its own start.
				if (previousSchedule != null && currentSchedule.StartOfDay < previousSchedule.EndOfDay) {
					if (previousSchedule.EmployeeHasSchedule || !currentSchedule.EmployeeHasSchedule) {
						currentSchedule.StartOfDay = previousSchedule.EndOfDay.AddSeconds(1);
					}
				}
				// Keeps the window from being inverted after the shift above.
				if (currentSchedule.EndOfDay < currentSchedule.StartOfDay) {
					currentSchedule.EndOfDay = currentSchedule.StartOfDay;
				}
				// An Isento schedule has no fixed times, so all entry and exit marks collapse onto
				// the window edges.
				if (currentSchedule.Isento) {
					currentSchedule.EntryHourDate = currentSchedule.StartOfDay;
					currentSchedule.StartEntryHourDate = currentSchedule.StartOfDay;
					currentSchedule.StopEntryHourDate = currentSchedule.StartOfDay;
					currentSchedule.ExitHourDate = currentSchedule.EndOfDay;
					currentSchedule.StartExitHourDate = currentSchedule.EndOfDay;
					currentSchedule.StopExitHourDate = currentSchedule.EndOfDay;
				} else {
					// Tolerances widen the nominal times: StartEntryHour is subtracted and
					// StopEntryHour is added. An entry of 09:00 with 00:30 and 00:15 gives a valid
					// range of 08:30 to 09:15.
					currentSchedule.EntryHourDate = currentSchedule.EntryHour.CorrectDate(currentSchedule.StartOfDay, currentSchedule.EndOfDay);
					currentSchedule.StartEntryHourDate = currentSchedule.EntryHourDate.Add(-currentSchedule.StartEntryHour.TimeOfDay);
					currentSchedule.StopEntryHourDate = currentSchedule.EntryHourDate.Add(currentSchedule.StopEntryHour.TimeOfDay);
					currentSchedule.ExitHourDate = currentSchedule.ExitHour.CorrectDate(currentSchedule.StartOfDay, currentSchedule.EndOfDay);
					currentSchedule.StartExitHourDate = currentSchedule.ExitHourDate.Add(-currentSchedule.StartExitHour.TimeOfDay);
					currentSchedule.StopExitHourDate = currentSchedule.ExitHourDate.Add(currentSchedule.StopExitHour.TimeOfDay);
					currentSchedule.FixedStart1Date = currentSchedule.FixedStart1.CorrectDate(currentSchedule.StartOfDay, currentSchedule.EndOfDay);
					currentSchedule.FixedStop1Date = currentSchedule.FixedStop1.CorrectDate(currentSchedule.StartOfDay, currentSchedule.EndOfDay);
					currentSchedule.FixedStart2Date = currentSchedule.FixedStart2.CorrectDate(currentSchedule.StartOfDay, currentSchedule.EndOfDay);
					currentSchedule.FixedStop2Date = currentSchedule.FixedStop2.CorrectDate(currentSchedule.StartOfDay, currentSchedule.EndOfDay);
				}
				// A day without a schedule stretches to one second before the next scheduled day
				// begins. If there was no previous scheduled day and the window reaches 24 hours
				// or more, its start moves so the window lasts exactly 23:59:59.
				if (!currentSchedule.EmployeeHasSchedule && i < scheduleEntries.Count - 1) { //If it's not the last day of the period
					var nextDayEntry = scheduleEntries[i + 1];
					DateTime nextDate = nextDayEntry.Key;
					Guid nextScheduleId = nextDayEntry.Value;
					ScheduleDto nextSchedule = GetSchedule(nextScheduleId);
					if (nextSchedule != null && nextScheduleId != Oids.idSchedules) { //OID of the Without Schedule
						currentSchedule.EndOfDay = nextDate.Add(nextSchedule.HourToChangeDay.TimeOfDay).AddDays(nextSchedule.StartPreviousDay ? -1 : 0).AddSeconds(-1);
						if (previousSchedule == null || !previousSchedule.EmployeeHasSchedule) {
							if (currentSchedule.EndOfDay - currentSchedule.StartOfDay >= TimeSpan.FromHours(24))
								currentSchedule.StartOfDay = currentSchedule.EndOfDay.Add(-new TimeSpan(23, 59, 59));
						}
					}
				}
				if (!currentSchedule.EmployeeHasSchedule) {
					bool isNextDayWithSchedule = false;
					if (i < scheduleEntries.Count - 1) {
						Guid nextScheduleId = scheduleEntries[i + 1].Value;
						ScheduleDto nextSchedule = GetSchedule(nextScheduleId);
						isNextDayWithSchedule = nextSchedule != null && nextSchedule.EmployeeHasSchedule;
					}
					// When the next day has no schedule either, an odd number of movements leaves
					// the last one unpaired. The first later movement in list order, found within
					// 16 hours of that clock and past EndOfDay, extends EndOfDay to one minute
					// after it, which puts the pair in one day.
					if (!isNextDayWithSchedule && movements != null && movements.Count > 0) {
						List<MovementDto> movementsOfDay = [.. movements.Where(x => x.IdEmployee == idEmployees && x.Date >= currentSchedule.StartOfDay && x.Date <= currentSchedule.EndOfDay)];
						if (movementsOfDay.Count % 2 != 0 && movementsOfDay.Count > 0) {
							DateTime lastClock = movementsOfDay[movementsOfDay.Count - 1].Date;
							DateTime searchEnd = lastClock.AddHours(16);
							MovementDto closingMovement = movements.Where(x => x.IdEmployee == idEmployees && x.Date > currentSchedule.EndOfDay && x.Date <= searchEnd).FirstOrDefault();
							if (closingMovement != null) {
								currentSchedule.EndOfDay = closingMovement.Date.AddMinutes(1);
							}
						}
					}
				}
				currentSchedule.BreaksList = GetScheduleBreaks(currentSchedule);
				// A deep clone is stored, while currentSchedule itself becomes previousSchedule
				// for the next entry's overlap checks.
				schedules[currentDateTime] = currentSchedule.DeepClone();
				previousSchedule = currentSchedule;
			}
			return schedules;
		}
		/// <summary>
		/// Among parameter sets that have started and not ended on the day (a null EndDate means
		/// open-ended), the one with the latest start wins; null means AI is inactive that day.
		/// </summary>
		AiEmployeeParameterDto GetActiveParameters(List<AiEmployeeParameterDto> orderedParams, DateTime day) {
			return orderedParams
				.Where(x => x.StartDate.Date <= day.Date && (!x.EndDate.HasValue || x.EndDate.Value.Date >= day.Date))
				.OrderByDescending(x => x.StartDate)
				.FirstOrDefault();
		}

		/// <summary>
		/// Returns the union of every allowed schedule id active on the day, without duplicates; an
		/// empty list makes the caller skip the day.
		/// </summary>
		List<Guid> GetAllowedScheduleIdsForDate(List<AiEmployeeAllowedScheduleDto> allowed, DateTime day) {
			return [
				.. allowed
					.Where(x => x.StartDate.Date <= day.Date && (!x.EndDate.HasValue || x.EndDate.Value.Date >= day.Date))
					.Select(x => x.IdSchedule)
					.Distinct()
			];
		}

	}

}
