/*
 * Chooses, adjusts and assembles per-day work schedules for employees, and gathers the data for
 * work summaries. ChooseBestScheduleId loads each candidate schedule and anchors its windows to
 * the day through GetCorrectSchedule. It then filters the employee's movements into each window
 * and keeps the schedule with the lowest ScoreScheduleAgainstMovements penalty.
 * BuildScheduleForDay produces a deep-copied schedule for one day, using Oids.idSchedules when no
 * id is given. ApplyConsecutiveDaysRules rewrites a day-keyed baseline in order and saves each
 * change through SaveConsecutiveDaysChange, and ApplyOverlapRulesToAiSchedules trims the windows
 * of neighbouring days. BuildEmployeesDataToWorkResume loads every table in bulk for a padded
 * range and builds one summary entry per employee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataLayer;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using time.track.logic.Dtos;
using static time.track.utils.Shared;



namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Returns true when allowedDays, a semicolon-separated list of day codes, contains the
        /// code that DayOfWeekToCode gives for the day. A null, empty or whitespace list allows
        /// nothing. Example: "2; 3;4" with a Tuesday gives code 3, the trimmed entry "3" matches,
        /// and the result is true.
        /// </summary>
        private bool IsDayAllowed(string allowedDays, DateTime day, bool isHoliday)
        {
            if (string.IsNullOrWhiteSpace(allowedDays))
                return false;

            // Entries are trimmed and empty ones dropped, so ";2;;3 " becomes {"2","3"}; duplicate
            // entries collapse in the set.
            var allow = new HashSet<string>(
                allowedDays.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                           .Select(s => s.Trim()));

            int code = DayOfWeekToCode(day); // 1..7 

            // A holiday is allowed at once when "8" is listed; a holiday without "8" can still
            // pass through its weekday code below.
            if (isHoliday && allow.Contains("8")) // feriado vale por 8
                return true;

            return allow.Contains(code.ToString());
        }
        /// <summary>
        /// Codes run from Sunday=1 to Saturday=7, one higher than the DayOfWeek enum, where Sunday
        /// is 0.
        /// </summary>
        private int DayOfWeekToCode(DateTime day)
        {
            switch (day.DayOfWeek)
            {
                case DayOfWeek.Sunday: return 1;
                case DayOfWeek.Monday: return 2;
                case DayOfWeek.Tuesday: return 3;
                case DayOfWeek.Wednesday: return 4;
                case DayOfWeek.Thursday: return 5;
                case DayOfWeek.Friday: return 6;
                case DayOfWeek.Saturday: return 7;
            }
            // Reached only for a DayOfWeek value outside the seven named ones, which then counts
            // as Saturday.
            return 7;
        }

        /// <summary>
        /// Walks back from the day before 'day' while baseline has a non-null entry with
        /// EmployeeHasSchedule; a missing date, a null entry or a day off ends the count. Keys are
        /// matched as exact DateTime values, so they need the same time part as 'day'. Example:
        /// working on the 3rd and 4th, off on the 2nd, day = 5th gives 2.
        /// </summary>
        private int GetStreakSoFar(Dictionary<DateTime, ScheduleDto> baseline, DateTime day)
        {
            int streak = 0;
            var d = day.AddDays(-1);
            while (true)
            {
                if (!baseline.TryGetValue(d, out var s) || s == null || !s.EmployeeHasSchedule) break;
                streak++;
                d = d.AddDays(-1);
            }
            return streak; // nº de dias de trabalho seguidos antes do 'day'
        }
        /// <summary>
        /// Returns Guid.Empty when no candidate has a non-empty id, or when even the best score is
        /// 400 or more, so that the caller applies the default. On a tie the earlier candidate in
        /// list order wins, because only a strictly lower score replaces the best.
        /// </summary>
        private Guid ChooseBestScheduleId(List<Guid> candidateIds, DateTime day, Guid idEmployee, List<MovementDto> allMovements)
        {
            // 1) Só consideramos candidatos válidos (que existem e não são "sem horário")
            var candidates = candidateIds
                .Select(id => GetSchedule(id))
                .Where(s => s != null && s.IdSchedules != Guid.Empty)
                .ToList();

            // Se não há candidatos válidos, devolve Empty para o chamador criar o default
            if (candidates.Count == 0)
                return Guid.Empty;

            // The double.MaxValue start ensures the first scored candidate always becomes the
            // current best.
            Guid bestId = Guid.Empty;
            double bestScore = double.MaxValue;

            foreach (var s in candidates)
            {
                // Obter os movimentos efetivos desse "dia" com base na janela do horário
                GetCorrectSchedule(day, s);
                // Movements are taken from the widest accepted window, from StartEntryHourDate to
                // StopExitHourDate, which GetCorrectSchedule has just set on the clone s. The sort
                // matters because the scorer reads First and Last as entry and exit.
                var movs = allMovements
                    .Where(x => x.IdEmployee == idEmployee && x.Date >= s.StartEntryHourDate && x.Date <= s.StopExitHourDate)
                    .OrderBy(x => x.Date)
                    .ToList();

                double score = ScoreScheduleAgainstMovements(s, movs);

                if (score < bestScore)
                {
                    bestScore = score;
                    bestId = s.IdSchedules;
                }
            }

            // Se nem o melhor candidato é "razoável" (ex.: desvio enorme), devolve Empty para aplicar default
            if (bestScore >= 400)
                return Guid.Empty;

            // Reached only when the lowest score is below 400. Example: entry and exit each 30
            // minutes late on a 9-hour shift with two movements scores 30 + 30 + 0 + 0 + (540 −
            // 480) × 0.05 = 63.
            return bestId;
        }
        /// <summary>
        /// Anchors the schedule's time-of-day fields to 'day' by changing s itself. The logical day
        /// starts at HourToChangeDay, one day earlier when StartPreviousDay is set, and lasts
        /// 23:59:59. Example: change hour 06:00 on the 10th gives 10th 06:00 to 11th 05:59:59. The
        /// arithmetic matches the non-Isento branch of BuildScheduleForDay, but fixed periods and
        /// breaks are not set here.
        /// </summary>
        private void GetCorrectSchedule(DateTime day, ScheduleDto s)
        {
            s.StartOfDay = (day + s.HourToChangeDay.TimeOfDay).AddDays(s.StartPreviousDay ? -1 : 0);
            s.EndOfDay = s.StartOfDay.Add(new TimeSpan(23, 59, 59));

            s.EntryHourDate = SharedUtils.CorrectDate(s.EntryHour, s.StartOfDay, s.EndOfDay);
            // Tolerance fields are used only as durations taken from their time of day. Example:
            // entry 08:00 with StartEntryHour 01:00 and StopEntryHour 00:30 gives an accepted
            // entry range of 07:00–08:30.
            s.StartEntryHourDate = s.EntryHourDate.Add(-s.StartEntryHour.TimeOfDay);
            s.StopEntryHourDate = s.EntryHourDate.Add(s.StopEntryHour.TimeOfDay);

            s.ExitHourDate = SharedUtils.CorrectDate(s.ExitHour, s.StartOfDay, s.EndOfDay);
            s.StartExitHourDate = s.ExitHourDate.Add(-s.StartExitHour.TimeOfDay);
            s.StopExitHourDate = s.ExitHourDate.Add(s.StopExitHour.TimeOfDay);
        }

        /// <summary>
        /// Lower is better. The score adds the absolute entry and exit deviations in minutes (180
        /// each when missing), and the duration mismatch at a quarter weight (a flat 90 with fewer
        /// than two movements). It also adds 120 for an odd movement count, plus 0.05 per minute of
        /// any gap between neighbouring movements beyond 480. Example: no movements gives 180 + 180
        /// + 90 + 0 + 0 = 450, above the 400 cut-off in ChooseBestScheduleId.
        /// </summary>
        private double ScoreScheduleAgainstMovements(ScheduleDto s, List<MovementDto> movs)
        {
            // 1) Ponto exato de Entrada/Saída (pondera mais)
            bool hasIn = movs.Count > 0;
            // A single movement counts only as the entry, so its exit deviation takes the 180
            // fallback.
            bool hasOut = movs.Count > 1;

            DateTime? firstMov = hasIn ? (DateTime?)movs.First().Date : null;
            DateTime? lastMov = hasOut ? (DateTime?)movs.Last().Date : null;

            // desvio absoluto em minutos (sem penalização duríssima)
            double inDiff = firstMov.HasValue ? Math.Abs((s.EntryHourDate - firstMov.Value).TotalMinutes) : 180;
            double outDiff = lastMov.HasValue ? Math.Abs((s.ExitHourDate - lastMov.Value).TotalMinutes) : 180;

            // 2) Duração planeada vs real (penaliza moderado)
            double schedMinutes = (s.ExitHourDate - s.EntryHourDate).TotalMinutes;
            // A full day is added when the exit falls before the entry; for example, 22:00–06:00
            // on one date gives −960 + 1440 = 480 minutes.
            if (schedMinutes < 0) schedMinutes += TimeSpan.FromDays(1).TotalMinutes; // turno noturno atravessa meia-noite

            double actualMinutes = 0;
            if (movs.Count >= 2) actualMinutes = (movs.Last().Date - movs.First().Date).TotalMinutes;

            if (actualMinutes < 0) actualMinutes += TimeSpan.FromDays(1).TotalMinutes;

            double durationDiffPenalty = movs.Count >= 2
                ? Math.Abs(schedMinutes - actualMinutes) * 0.25  // penaliza diferença de duração
                : 90;  // penalização moderada se só 1 movimento

            // 3) Paridade (número par de marcações é um bom sinal)
            double parityPenalty = (movs.Count % 2 == 0) ? 0 : 120;

            // 4) Movimentos espalhados (quanto maior a dispersão, maior a penalização)
            double spreadPenalty = 0;
            // Example: gaps of 300 and 600 minutes add 0 and (600 − 480) × 0.05 = 6.
            for (int i = 1; i < movs.Count; i++)
                spreadPenalty += Math.Max(0, (movs[i].Date - movs[i - 1].Date).TotalMinutes - 480) * 0.05;

            // Soma ponderada
            double score = inDiff + outDiff + durationDiffPenalty + parityPenalty + spreadPenalty;
            return score; // menor é melhor
        }

        /// <summary>
        /// Builds a fully resolved schedule for one employee and day. An empty id loads
        /// Oids.idSchedules; identity and time-span fields are filled, the day and tolerance
        /// windows are anchored to 'day', and breaks are attached. The result is a deep clone, so
        /// each baseline day holds its own object.
        /// </summary>
        private ScheduleDto BuildScheduleForDay(Guid idEmployee, DateTime day, Guid scheduleId)
        {
            var schedule = GetSchedule(scheduleId == Guid.Empty ? Oids.idSchedules : scheduleId);

            schedule.IdEmployees = idEmployee;
            schedule.Date = day;

            // EmployeeHasSchedule is false only for the schedule with this fixed id; IsEmpty
            // mirrors it, and GetScheduleBreaks returns no breaks for it.
            schedule.EmployeeHasSchedule = schedule.IdSchedules.ToString() != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
            schedule.IsEmpty = !schedule.EmployeeHasSchedule;
            schedule.TsExpectedWorkHours = schedule.MinWorkHours.TimeOfDay;
            schedule.TsIsentoBreakTime = schedule.IsentoBreakTime.TimeOfDay;
            // Converts the time of day into whole minutes, so 01:30 becomes 90; seconds are
            // dropped.
            schedule.NotDiscountBreakIfWorkLessThanMinutes = schedule.NotDiscountBreakIfWorkLessThan.Hour * 60 + schedule.NotDiscountBreakIfWorkLessThan.Minute;

            schedule.ChangedSchedule = false;
            schedule.SchoolSchedule = false;

            // ajustar janela 00–24 (mesma lógica do day default)
            schedule.StartOfDay = (day.Add(schedule.HourToChangeDay.TimeOfDay)).AddDays(schedule.StartPreviousDay ? -1 : 0);
            schedule.EndOfDay = schedule.StartOfDay.Add(new TimeSpan(23, 59, 59));

            // For Isento schedules both entry windows collapse onto StartOfDay and both exit
            // windows onto EndOfDay, so the span covers the whole logical day; fixed periods are
            // not anchored.
            if (schedule.Isento)
            {
                schedule.EntryHourDate = schedule.StartOfDay;
                schedule.StartEntryHourDate = schedule.StartOfDay;
                schedule.StopEntryHourDate = schedule.StartOfDay;

                schedule.ExitHourDate = schedule.EndOfDay;
                schedule.StartExitHourDate = schedule.EndOfDay;
                schedule.StopExitHourDate = schedule.EndOfDay;
            }
            else
            {
                // Normaliza as horas do turno dentro da janela 00-23:59:59
                schedule.EntryHourDate = SharedUtils.CorrectDate(schedule.EntryHour, schedule.StartOfDay, schedule.EndOfDay);
                schedule.StartEntryHourDate = schedule.EntryHourDate.Add(-schedule.StartEntryHour.TimeOfDay);
                schedule.StopEntryHourDate = schedule.EntryHourDate.Add(schedule.StopEntryHour.TimeOfDay);

                schedule.ExitHourDate = SharedUtils.CorrectDate(schedule.ExitHour, schedule.StartOfDay, schedule.EndOfDay);
                schedule.StartExitHourDate = schedule.ExitHourDate.Add(-schedule.StartExitHour.TimeOfDay);
                schedule.StopExitHourDate = schedule.ExitHourDate.Add(schedule.StopExitHour.TimeOfDay);

                // Fixed start/stop pairs are anchored to the same logical-day window, and only for
                // non-Isento schedules.
                schedule.FixedStart1Date = SharedUtils.CorrectDate(schedule.FixedStart1, schedule.StartOfDay, schedule.EndOfDay);
                schedule.FixedStop1Date = SharedUtils.CorrectDate(schedule.FixedStop1, schedule.StartOfDay, schedule.EndOfDay);
                schedule.FixedStart2Date = SharedUtils.CorrectDate(schedule.FixedStart2, schedule.StartOfDay, schedule.EndOfDay);
                schedule.FixedStop2Date = SharedUtils.CorrectDate(schedule.FixedStop2, schedule.StartOfDay, schedule.EndOfDay);
            }

            // Must run after StartOfDay and EndOfDay are set, because each break is anchored to
            // that window.
            schedule.BreaksList = GetScheduleBreaks(schedule);

            return SharedUtils.DeepClone(schedule); // devolver cópia
        }
        /// <summary>
        /// Walks the days in list order, so each replacement changes the runs that later days see;
        /// the counts also include earlier baseline days that are not in the list. A day is left
        /// alone when it is missing from baseline, has no active parameters, or has a manual AI
        /// row. A holiday turns a working day into Oids.idSchedules. Otherwise a working run longer
        /// than MaxConsecutiveWorkDays forces that default, and an off run longer than
        /// MaxConsecutiveOffDays reassigns the latest earlier working schedule; a limit of 0 turns
        /// its rule off. Example: with a limit of 5 and days 1–6 working, day 6 becomes off and day
        /// 7 then counts 1.
        /// </summary>
        private void ApplyConsecutiveDaysRules(
    Dictionary<DateTime, ScheduleDto> baseline,
    List<DateTime> days,
    List<AiEmployeeParameterDto> aiParamsAll,
    Guid idEmployee,
    Dictionary<DateTime, AiScheduleDto> aiByDate)
        {
            for (int i = 0; i < days.Count; i++)
            {
                var day = days[i];
                if (!baseline.TryGetValue(day, out var s)) continue;

                // parâmetros ativos nesse dia
                AiEmployeeParameterDto param = GetActiveParameters(aiParamsAll, day);
                if (param == null) continue;

                // Não sobrescrever se a linha for manual
                AiScheduleDto line;
                // A manual row blocks every automatic change for that date, the holiday rule
                // included.
                if (aiByDate.TryGetValue(day, out line) && line.IsManual) continue;            // trabalhado → folga
                // The holiday check comes before the limit rules, so a holiday never triggers them
                // itself, but the day off it creates counts toward later off runs.
                bool isHoliday = VerifyHolidays(day, idEmployee);
                if (isHoliday)
                {
                    if (s.EmployeeHasSchedule)
                    {
                        var off = BuildScheduleForDay(idEmployee, day, Oids.idSchedules);
                        baseline[day] = off;
                        SaveConsecutiveDaysChange(aiByDate, day, Oids.idSchedules, idEmployee);
                    }
                }
                else if (s.EmployeeHasSchedule
                    && param.MaxConsecutiveWorkDays > 0
                    && CountConsecutiveWorkDays(baseline, day, true) > param.MaxConsecutiveWorkDays)
                {
                    // força folga
                    var off = BuildScheduleForDay(idEmployee, day, Oids.idSchedules);
                    baseline[day] = off;
                    SaveConsecutiveDaysChange(aiByDate, day, Oids.idSchedules, idEmployee);
                }
                else if (!s.EmployeeHasSchedule
                    && param.MaxConsecutiveOffDays > 0
                    && CountConsecutiveWorkDays(baseline, day, false) > param.MaxConsecutiveOffDays)
                {
                    // força trabalho: se vem de default / folga, atribui último turno real
                    var lastWorkId = FindLastWorkSchedule(baseline, day);
                    // When no earlier working day exists in baseline, the day stays off.
                    if (lastWorkId != Guid.Empty)
                    {
                        var off = BuildScheduleForDay(idEmployee, day, lastWorkId);
                        baseline[day] = off;
                        SaveConsecutiveDaysChange(aiByDate, day, lastWorkId, idEmployee);
                    }
                }
            }
        }
        /// <summary>
        /// Saves an automatic change. An existing non-manual row with a different schedule is
        /// updated in place and in the database; an identical or manual row is left as it is. A
        /// missing date gets a new non-manual row, added both to the database and to aiByDate, so
        /// later calls in the same pass find it.
        /// </summary>
        private void SaveConsecutiveDaysChange(Dictionary<DateTime, AiScheduleDto> aiByDate, DateTime day, Guid newScheduleId, Guid idEmployee)
        {
            if (aiByDate.TryGetValue(day, out var ai))
            {
                if (!ai.IsManual && ai.IdSchedule != newScheduleId)
                {
                    ai.IdSchedule = newScheduleId;
                    ai.UpdatedAt = DateTime.Now;
                    _logic.Database.UpdateAiScheduleDto(ai);
                }
            }
            else
            {
                // cria linha que espelha a escolha para consistência futura
                var row = new AiScheduleDto { IdEmployee = idEmployee, Date = day, IdSchedule = newScheduleId, IsManual = false, CreatedAt = DateTime.Now };
                _logic.Database.AddAiScheduleDto(row);
                aiByDate[day] = row;
            }
        }
        /// <summary>
        /// Counts the run that ends at fromDay, fromDay included, walking back while baseline has
        /// the date and its EmployeeHasSchedule equals countWorkDays; true counts working days and
        /// false counts days off. Returns 0 when fromDay is missing or does not match. Example: off
        /// on the 1st and working from the 2nd to the 4th, with fromDay the 4th and true, gives 3.
        /// </summary>
        private int CountConsecutiveWorkDays(Dictionary<DateTime, ScheduleDto> baseline, DateTime fromDay, bool countWorkDays)
        {
            int cnt = 0;
            var d = fromDay;
            while (true)
            {
                if (!baseline.TryGetValue(d, out var s)) break;
                bool hasShift = s.EmployeeHasSchedule;
                if (countWorkDays != hasShift) break; // para trabalho, parar numa folga; para folgas, parar num dia de trabalho

                // simplificação: work vs off
                cnt++;
                d = d.AddDays(-1);
            }
            return cnt;
        }
        /// <summary>
        /// Searches back from the day before fromDay down to the earliest baseline key and returns
        /// the first working schedule found, so the nearest earlier shift wins. An empty baseline
        /// makes Keys.Min() throw InvalidOperationException.
        /// </summary>
        private Guid FindLastWorkSchedule(Dictionary<DateTime, ScheduleDto> baseline, DateTime fromDay)
        {
            var d = fromDay.AddDays(-1);
            while (d >= baseline.Keys.Min())
            {
                if (baseline.TryGetValue(d, out var s) && s.EmployeeHasSchedule) return s.IdSchedules;
                d = d.AddDays(-1);
            }
            return Guid.Empty; // se não existir, quem chama pode forçar um default “qualquer” ou excecionar
        }

        /// <summary>
        /// Trims day windows in list order so that neighbouring logical days do not overlap,
        /// changing the baseline entries in place. prev is the last processed entry in the list,
        /// which need not be the previous calendar date.
        /// </summary>
        private void ApplyOverlapRulesToAiSchedules(
   Dictionary<DateTime, ScheduleDto> baseline,
   List<DateTime> days)
        {
            ScheduleDto prev = null;

            for (int i = 0; i < days.Count; i++)
            {
                var day = days[i];
                if (!baseline.TryGetValue(day, out var curr)) continue;

                // --- 1) corta todo o dia anterior se overlap + prioridades ---
                if (prev != null && curr.StartOfDay < prev.EndOfDay)
                {
                    // On overlap the current day starts one second after the previous end, except
                    // when the previous day is off and the current one works; then the working day
                    // keeps its start. Example: previous work ends on the 11th at 05:59:59 and the
                    // current day starts at 05:00, so the start moves to 06:00:00.
                    if (prev.EmployeeHasSchedule || !curr.EmployeeHasSchedule)
                        curr.StartOfDay = prev.EndOfDay.AddSeconds(1);
                }

                // nunca deixar intervalo negativo
                if (curr.EndOfDay < curr.StartOfDay)
                    curr.EndOfDay = curr.StartOfDay;

                // --- 2) se este é sem-horário, truncar ao início do dia seguinte ---
                if (!curr.EmployeeHasSchedule && i < days.Count - 1)
                {
                    // Only the next entry in the list is checked, and the day off is cut only when
                    // that entry is a working day.
                    var nextDay = days[i + 1];
                    if (baseline.TryGetValue(nextDay, out var next) && next.EmployeeHasSchedule)
                    {
                        // fim do dia "vazio" = início do próximo horário - 1s
                        var proposedEnd = nextDay
                            .Add(next.HourToChangeDay.TimeOfDay)
                            .AddDays(next.StartPreviousDay ? -1 : 0)
                            .AddSeconds(-1);

                        // The day off now ends one second before the next working day's logical
                        // start, which uses the same HourToChangeDay and StartPreviousDay rule as
                        // GetCorrectSchedule; this can either lengthen or shorten the day.
                        curr.EndOfDay = proposedEnd;

                        // se prev não era trabalho e este dia passou a ter >=24h,
                        // recua o start em 1 dia (exceção que mantém a larghezza do dia)
                        if (prev == null || !prev.EmployeeHasSchedule)
                        {
                            // When no work comes before it and the new end stretches the day to 24
                            // hours or more, the start is moved so that the window lasts exactly
                            // 23:59:59. Example: a start on the 10th at 06:00 with the end moved
                            // to the 11th at 07:59:59 makes the start the 10th at 08:00:00.
                            if ((curr.EndOfDay - curr.StartOfDay).TotalHours >= 24)
                                curr.StartOfDay = curr.EndOfDay.Add(-new TimeSpan(23, 59, 59));
                        }
                    }
                }

                // prev takes the trimmed entry, so each trim carries on into the check for the
                // next day.
                prev = curr;
            }
        }
        /// <summary>
        /// Loads all tables for the employees in one go over a padded range: 10 days before
        /// startDate's date, up to SharedUtils.GetEndDay of the day after endDate. For each
        /// employee it filters that employee's rows and passes them to GetSchedulesDictionary along
        /// with the originally requested range. Any exception is logged, and the list built so far
        /// is returned.
        /// </summary>
        public List<EmployeesWorkResumeInformation> BuildEmployeesDataToWorkResume(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, bool recalcMovements)
        {
            var employeesList = new List<EmployeesWorkResumeInformation>();
            var requestedStartDate = startDate;
            var requestedEndDate = endDate;
            try
            {
                // .Date drops the time first, so a start on the 11th at 15:00 loads from the 1st
                // at 00:00.
                startDate = startDate.Date.AddDays(-10);
                endDate = SharedUtils.GetEndDay(endDate.AddDays(1));
                var employeeProfileSchedulesDtoList = _logic.Database.GetEmployeeProfileSchedulesListDto(idEmployeesList, startDate, endDate);
                var scheduleChangeDtoList = _logic.Database.GetScheduleChangeListDto(idEmployeesList, startDate, endDate);
                var scheduleChangeRequestDtoList = _logic.Database.GetScheduleChangeRequestListDto(idEmployeesList, startDate, endDate);
                var scaleDtoList = _logic.Database.GetScaleListDto(idEmployeesList, startDate, endDate);
                var employeesDtoList = _logic.Database.GetEmployeeListDto(idEmployeesList);
                var absencesDtoList = _logic.Database.GetAbsencesWithReasonListDto(idEmployeesList, startDate, endDate, null, 0);
                var vacationsDtoList = _logic.Database.GetVacationListDto(idEmployeesList, startDate, endDate, false);
                var movementsDtoList = _logic.Database.GetMovementListDto(idEmployeesList, startDate, endDate, true, false);
                var workResumeDtoList = _logic.Database.GetWorkResumeListDto(idEmployeesList, startDate, endDate);
                var employeeContingentDtoList = _logic.Database.GetEmployeeContingentListDto(idEmployeesList);
                var aiEmployeeAllowedScheduleDtoList = _logic.Database.GetAiEmployeeAllowedSchedulesByEmployee(idEmployeesList);
                var aiEmployeeParameterDtoList = _logic.Database.GetAiEmployeeParametersByEmployee(idEmployeesList);
                var aiScheduleDtoList = _logic.Database.GetAiSchedulesByEmployee(idEmployeesList);


                foreach (var employee in employeesDtoList)
                {
                    var tmpAbsencesList = absencesDtoList.Where(x => x.Absence.IdEmployees == employee.IdEmployees).ToList();
                    var tmpVacationsList = vacationsDtoList.Where(x => x.IdEmployees == employee.IdEmployees).ToList();

                    var employeeParameters = GetEmployeeParametersDto(employee);

                    var schedulesDictionary = GetSchedulesDictionary(employee.IdEmployees, startDate, endDate, recalcMovements, employeeProfileSchedulesDtoList, employeeParameters, movementsDtoList,
                        scheduleChangeDtoList, scaleDtoList, tmpAbsencesList, tmpVacationsList, scheduleChangeRequestDtoList, aiEmployeeAllowedScheduleDtoList,
                        aiEmployeeParameterDtoList, aiScheduleDtoList, true, requestedStartDate, requestedEndDate);

                    // When an employee appears twice in employeesDtoList, the existing entry only
                    // gets the newer schedule dictionary; its other lists stay as set on the first
                    // pass.
                    var employeeWorkResumeInformation = employeesList.FirstOrDefault(x => x.Employee.IdEmployees == employee.IdEmployees);
                    if (employeeWorkResumeInformation != null)
                    {
                        employeeWorkResumeInformation.SchedulesDictionary = schedulesDictionary;
                    }
                    else
                    {
                        employeesList.Add(
                        new EmployeesWorkResumeInformation()
                        {
                            Employee = employee,
                            SchedulesDictionary = schedulesDictionary,
                            EmployeeParameters = employeeParameters,
                            AbsencesList = tmpAbsencesList,
                            VacationsList = tmpVacationsList,
                            MovementsList = movementsDtoList.Where(x => x.IdEmployee == employee.IdEmployees).ToList(),
                            WorkResumesList = workResumeDtoList.Where(x => x.IdEmployee == employee.IdEmployees).ToList(),
                            EmployeeContingentList = employeeContingentDtoList.Where(x => x.IdEmployees == employee.IdEmployees).ToList()
                        });
                    }
                }

                // Movements are read again after every schedule is built, and each MovementsList
                // is replaced, so the returned lists come from a read made after
                // GetSchedulesDictionary ran with recalcMovements set.
                if (recalcMovements)
                {
                    movementsDtoList = _logic.Database.GetMovementListDto(idEmployeesList, startDate, endDate, true, false);
                    foreach (var employeeWorkResumeInformation in employeesList)
                    {
                        employeeWorkResumeInformation.MovementsList = movementsDtoList.Where(x => x.IdEmployee == employeeWorkResumeInformation.Employee.IdEmployees).ToList();
                    }
                }

            }
            catch (Exception exception)
            {
                // The ClientId prefix is added only when UseCloud is set.
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + " Error " + exception.Message, exception);
            }

            return employeesList;
        }

        /// <summary>
        /// Looks up the cached AuxiliarTables.Schedules by id, using Oids.idSchedules for
        /// Guid.Empty or for an id that is not found, and returns a deep clone that callers can
        /// change.
        /// </summary>
        private ScheduleDto GetSchedule(Guid scheduleId)
        {
            var schedule = scheduleId != Guid.Empty ? _logic.AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == scheduleId) : _logic.AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == Oids.idSchedules);
            schedule = schedule ?? _logic.AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == Oids.idSchedules);
            return SharedUtils.DeepClone(schedule);
        }

        /// <summary>
        /// Returns an empty list for a schedule without EmployeeHasSchedule. Otherwise it anchors
        /// each break of that schedule to the schedule's logical-day window and derives its
        /// tolerance windows, its interval and its duration.
        /// </summary>
        private List<BreakDto> GetScheduleBreaks(ScheduleDto schedule)
        {
            var breaksList = new List<BreakDto>();
            if (schedule.EmployeeHasSchedule)
            {
                breaksList = _logic.AuxiliarTables.Breaks.Where(x => x.IdSchedules == schedule.IdSchedules).ToList() ?? new List<BreakDto>();
                foreach (var breakTime in breaksList)
                {
                    breakTime.EntryHourDate = SharedUtils.CorrectDate(breakTime.ExitHour, schedule.StartOfDay, schedule.EndOfDay);
                    breakTime.ExitHourDate = SharedUtils.CorrectDate(breakTime.EntryHour, schedule.StartOfDay, schedule.EndOfDay);

                    breakTime.StartEntryHourDate = breakTime.EntryHourDate.Add(-breakTime.StartEntryHour.TimeOfDay);
                    breakTime.StopEntryHourDate = breakTime.EntryHourDate.Add(breakTime.StopEntryHour.TimeOfDay);

                    breakTime.StartExitHourDate = breakTime.ExitHourDate.Add(-breakTime.StartExitHour.TimeOfDay);
                    breakTime.StopExitHourDate = breakTime.ExitHourDate.Add(breakTime.StopExitHour.TimeOfDay);

                    breakTime.TsInterval = breakTime.ExitHourDate - breakTime.EntryHourDate;
                    breakTime.TsDuration = breakTime.Duration.TimeOfDay;
                }
            }
            return breaksList;
        }

        /// <summary>
        /// Creates an EmployeeParameters helper, loads the employee's settings into it, and returns
        /// its settings object.
        /// </summary>
        public EmployeeParameterSettings GetEmployeeParametersDto(EmployeeDto employee)
        {
            var employeeParameters = new EmployeeParameters(_logic);
            employeeParameters.GetEmployeeParameters(employee);
            return employeeParameters.EmployeeParametersDto;
        }

        /// <summary>
        /// Works the other way round: loads the given settings into a new EmployeeParameters helper
        /// and saves them for the employee.
        /// </summary>
        public void SaveEmployeeParametersDto(EmployeeParameterSettings employeeParametersDto, EmployeeDto employee)
        {
            var employeeParameters = new EmployeeParameters(_logic);
            employeeParameters.LoadParameters(employeeParametersDto);
            employeeParameters.SaveEmployeeParameters(employee);
        }




    }
}
