/*
 * Turns a day's extra-hours total and its clock movements into stored, dated extra-hour intervals,
 * reduces that total by tolerance windows, and records late-entry or early-exit absences.
 * SaveWorkResumeExtraHoursDetails walks the movements in order and spends the extra minutes on
 * early entries, late exits, entry–exit pairs and overrun breaks. It then reconciles the result
 * with the rows already stored for the work resume. ApplyExtraHoursDiscountTolerance and
 * RemoveToleranceTimeFromExtraHours change workResume.ExtraHoursTimeSpan in place.
 * HandleMaxLateMonth, HandleLateEntryOrEarlyExit and HandleBreakEntry pass the caller's
 * tsTotalAbsences by reference into CheckIfCanAddAbsence, and two of these handlers first snap
 * movement times with AdjustForFixedSchedule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;

// ReSharper disable once CheckNamespace
namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Splits the work resume's extra time into start/end intervals taken from the day's
        /// movements. It loads the stored detail rows, builds each interval while drawing down a
        /// minute budget, and inserts any interval not already stored. Stored rows whose toDelete
        /// flag was not cleared during the pass are then deleted, so a recalculation keeps
        /// identical rows instead of rewriting them.
        /// </summary>
        public void SaveWorkResumeExtraHoursDetails(bool haveInfo,
            WorkResumeDto workResume,
            ScheduleDto schedule,
            List<MovementDto> todayTimeMovementsList)
        {
            // Nothing is read or written when haveInfo is false or there is no work resume.
            if (haveInfo && workResume != null)
            {
                // The stored rows are loaded before any interval is computed because each interval
                // below is looked up in this in-memory table. A match sets that row's toDelete to
                // 0, and the delete pass at the end reads the same table.
                var dtExtraHoursDetails = _logic.DbMethods.GetWorkResumeExtraHoursDetails(workResume.IdWorkResume.ToString());

                // Seconds are truncated, so 1h30m45s gives a budget of 90. Every interval below
                // draws from this counter, and the loops stop once it reaches zero.
                var totalMinutesRemaining = (int)workResume.ExtraHoursTimeSpan.TotalMinutes;

                // Zero or negative extra time skips allocation and instead clears any stored rows
                // in the final else branch.
                if (totalMinutesRemaining > 0)
                {
                    // A new work resume is approved unless the parameters require approval. An
                    // existing one keeps the approval flag it already has, so a recalculation does
                    // not reset an approval.
                    var approved = workResume.IsNew ? !_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired : workResume.ExtraHoursAproved;
                    // Scheduled working days allocate relative to the scheduled entry, exit and
                    // break times. Holidays and days without a schedule use the plain entry–exit
                    // pairing in the else branch.
                    if (schedule.EmployeeHasSchedule && !workResume.IsHoliday)
                    {
                        // With a null movement list no intervals are built, but the delete pass
                        // below still runs over the loaded rows.
                        if (todayTimeMovementsList != null)
                        {
                            // Time of the list's last movement. After the loop it is the end of
                            // whatever budget no rule claimed.
                            var exitDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, todayTimeMovementsList[todayTimeMovementsList.Count - 1]);

                            // The index is also advanced inside the body (i++) when a following
                            // movement has been used as the partner of the current one, so one
                            // iteration can consume two movements.
                            for (var i = 0; i < todayTimeMovementsList.Count; i++)
                            {
                                var mov = todayTimeMovementsList[i];

                                var dateMoviment = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);
                                // Only the late-exit rule uses this flag, to treat the day's final
                                // movement differently.
                                var bIsLast = (i == todayTimeMovementsList.Count - 1);

                                if (SharedUtils.IsEntryMovement(mov.MovimentType))
                                {
                                    // An entry is early if it precedes the tolerance start
                                    // (StartEntryHourDate), or if it precedes the scheduled entry
                                    // while the tolerance-discount parameter is off. With that
                                    // parameter on, ApplyExtraHoursDiscountTolerance already
                                    // subtracts minutes inside the window from the total. A
                                    // following movement must exist because it bounds the
                                    // interval.
                                    if (i + 1 < todayTimeMovementsList.Count && (dateMoviment < schedule.StartEntryHourDate || (dateMoviment < schedule.EntryHourDate && _logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod == false)))
                                    {
                                        var nextMov = todayTimeMovementsList[i + 1];

                                        var nextDateMovement = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, nextMov);

                                        // If the next movement is after the scheduled entry, only
                                        // the stretch from this entry to the scheduled entry is
                                        // extra. Example: entry 08:20, scheduled 09:00, next
                                        // movement 12:00 gives 40 minutes. With 100 remaining, the
                                        // row is 08:20–09:00 and 60 remain. With 25 remaining, the
                                        // row is 08:20–08:45.
                                        if (nextDateMovement > schedule.EntryHourDate)
                                        {
                                            //minutos da entradaPrevista até ao mov, ou seja, tempo extra que o mov entrada adiantou
                                            var totalMinutes = (int)(schedule.EntryHourDate - dateMoviment).TotalMinutes;
                                            //se os minutos que a entrada adiantou for igual ou superior aos minutos em horas extra todas as horas extra estão gastas por esta entrada
                                            if (totalMinutesRemaining >= totalMinutes)
                                            {
                                                // Durations are stored as a DateTime offset from a
                                                // fixed base date, so 40 minutes becomes 00:40 on
                                                // that date. Every row this method writes uses the
                                                // same encoding.
                                                var zeroDate = new System.DateTime(2000, 1, 1);
                                                var ts = zeroDate.AddMinutes(totalMinutes);

                                                //check se já existe assim para não repetir, atualiza o toDelete para 0 dizendo que não é para remover
                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(dateMoviment) + "' AND extraEnd = '" + Utils.DateTimeToString(schedule.EntryHourDate) + "' ");
                                                //Se nao existir cria nova linha
                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), dateMoviment, schedule.EntryHourDate, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;

                                                //remove os minutos que a entrada adiantou das horas extra ainda não utilizadas em horas extra
                                                totalMinutesRemaining -= totalMinutes;
                                            }
                                            else
                                            {
                                                //os minutos para gastar do tempo entrada não cheagam para gastar todas as horas de tempo extra, por isso a data final é a data do movimento + os minutos que o mov adiantou a entrada prevista
                                                var extraDate = dateMoviment.AddMinutes(totalMinutesRemaining);
                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutesRemaining);

                                                // A partial interval's lookup key uses the shortened
                                                // end. A different budget on a later run therefore
                                                // produces a different key, and the old row keeps
                                                // its delete flag.
                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(dateMoviment) + "' AND extraEnd = '" + Utils.DateTimeToString(extraDate) + "' ");
                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), dateMoviment, extraDate, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;

                                                totalMinutesRemaining = 0;
                                                // The budget is spent, so no later movement is
                                                // examined.
                                                break;
                                            }
                                        }
                                        else if (SharedUtils.IsExitMovement(nextMov.MovimentType))
                                        {
                                            //minutos do mov entrada até ao próximo mov, apenas se o próximo mov for uma saída e o intervalo dos movimento excederam na entrada prevista
                                            var totalMinutes = (int)(nextDateMovement - dateMoviment).TotalMinutes;

                                            // This case is reached only when the next movement is
                                            // not after the scheduled entry. The whole entry–exit
                                            // pair then lies before the scheduled entry, so its
                                            // full length counts as extra.
                                            if (totalMinutesRemaining >= totalMinutes)
                                            {
                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutes);

                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(dateMoviment) + "' AND extraEnd = '" + Utils.DateTimeToString(nextDateMovement) + "' ");
                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), dateMoviment, nextDateMovement, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;

                                                totalMinutesRemaining -= totalMinutes;
                                            }
                                            else
                                            {
                                                // A short budget covers the first part of the pair,
                                                // counting forwards from the entry.
                                                var extraDate = dateMoviment.AddMinutes(totalMinutesRemaining);
                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutesRemaining);
                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(dateMoviment) + "' AND extraEnd = '" + Utils.DateTimeToString(extraDate) + "' ");
                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), dateMoviment, extraDate, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;

                                                totalMinutesRemaining = 0;
                                                break;
                                            }

                                            // Skips the exit just paired with this entry so the
                                            // late-exit rule does not test it again.
                                            i++;
                                        }

                                    }
                                }
                                else if (mov.MovimentType == Oids.idMovimentsTypeExitWork || mov.MovimentType == Oids.idMovimentsTypeExitExtraHours)
                                {
                                    // Mirrors the early-entry rule. With the tolerance discount
                                    // on, only exits after StopExitHourDate qualify; otherwise any
                                    // exit after ExitHourDate qualifies. Only work exits and
                                    // extra-hours exits reach this branch, because break exits are
                                    // tested by the break branch below.
                                    if (i > 0 && (dateMoviment > schedule.StopExitHourDate || (dateMoviment > schedule.ExitHourDate && _logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod == false)))
                                    /*se o movimento for uma saída e não for o primeiro movimento e a data do movimento é superior ao final da tolerancia na saída*/
                                    {
                                        // The previous movement sets where the interval starts. It
                                        // is the scheduled exit when the employee was already in
                                        // before it, and the previous entry otherwise.
                                        var previousMov = todayTimeMovementsList[i - 1];

                                        var previousDateMovement = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, previousMov);

                                        // The employee was present across the scheduled exit, so
                                        // extra time runs up to this exit.
                                        if (previousDateMovement < schedule.ExitHourDate)
                                        {
                                            //caso a data seja a dos horários de hoje. Desde do início do horário até ao tempo da saída que excedeu
                                            if (bIsLast)
                                            {
                                                // On the day's final exit, the whole remaining
                                                // budget is placed right before the exit.
                                                // totalMinutes then equals totalMinutesRemaining and
                                                // the budget is used up. Example: exit 19:10 with 50
                                                // remaining gives 18:20–19:10.
                                                var extraCreatedDate = dateMoviment.AddMinutes(-totalMinutesRemaining);
                                                var totalMinutes = (int)(dateMoviment - extraCreatedDate).TotalMinutes;

                                                if (totalMinutesRemaining >= totalMinutes)
                                                {
                                                    var zeroDate = new System.DateTime(2000, 1, 1);

                                                    var ts = zeroDate.AddMinutes(totalMinutes);

                                                    var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(extraCreatedDate) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");
                                                    if (result.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), extraCreatedDate, dateMoviment, ts, approved);
                                                    else
                                                        result[0]["toDelete"] = 0;

                                                    totalMinutesRemaining -= totalMinutes;
                                                }
                                                else
                                                {
                                                    var lastDateTemp = dateMoviment.AddMinutes(-totalMinutesRemaining);

                                                    var zeroDate2 = new System.DateTime(2000, 1, 1);

                                                    var ts2 = zeroDate2.AddMinutes(totalMinutesRemaining);

                                                    var result2 = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(lastDateTemp) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");
                                                    if (result2.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), lastDateTemp, dateMoviment, ts2, approved);
                                                    else
                                                        result2[0]["toDelete"] = 0;

                                                    totalMinutesRemaining = 0;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // Not the final movement, so the interval runs only
                                                // from the scheduled exit to this exit. Example:
                                                // scheduled 18:00, exit 18:45 gives 45 minutes. With
                                                // 120 remaining, the row is 18:00–18:45 and 75
                                                // remain. With 30 remaining, the row becomes
                                                // 18:15–18:45.
                                                var newTotalMinutes = (int)(dateMoviment - schedule.ExitHourDate).TotalMinutes;

                                                if (totalMinutesRemaining >= newTotalMinutes)
                                                {
                                                    var zeroDate = new System.DateTime(2000, 1, 1);

                                                    var ts = zeroDate.AddMinutes(newTotalMinutes);

                                                    var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(schedule.ExitHourDate) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");
                                                    if (result.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), schedule.ExitHourDate, dateMoviment, ts, approved);
                                                    else
                                                        result[0]["toDelete"] = 0;

                                                    totalMinutesRemaining -= newTotalMinutes;
                                                }
                                                else
                                                {
                                                    // A short budget is anchored at the exit and counted
                                                    // backwards, while the entry rules count forwards
                                                    // from the entry.
                                                    var lastDate = dateMoviment.AddMinutes(-totalMinutesRemaining);

                                                    var zeroDate3 = new System.DateTime(2000, 1, 1);

                                                    var ts3 = zeroDate3.AddMinutes(totalMinutesRemaining);

                                                    var result3 = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(lastDate) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");
                                                    if (result3.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), lastDate, dateMoviment, ts3, approved);
                                                    else
                                                        result3[0]["toDelete"] = 0;

                                                    totalMinutesRemaining = 0;
                                                    break;
                                                }
                                            }
                                        }
                                        else if (SharedUtils.IsEntryMovement(previousMov.MovimentType))
                                        {
                                            //minutos do mov anterior (entrada) até ao mov atual
                                            var totalMinutes = (int)(dateMoviment - previousDateMovement).TotalMinutes;
                                            // The previous entry was itself at or after the
                                            // scheduled exit, so the whole entry–exit pair is
                                            // extra time.
                                            if (totalMinutesRemaining >= totalMinutes)
                                            {
                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutes);

                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(previousDateMovement) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");

                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), previousDateMovement, dateMoviment, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;

                                                totalMinutesRemaining -= totalMinutes;
                                            }
                                            else
                                            {
                                                // A short budget takes the last part of the pair,
                                                // ending at this exit.
                                                var extraDate = dateMoviment.AddMinutes(-totalMinutesRemaining);
                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutesRemaining);
                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(extraDate) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");

                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), extraDate, dateMoviment, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;
                                                totalMinutesRemaining = 0;
                                                break;
                                            }

                                            // Advances past the movement that follows this exit,
                                            // so that movement is not examined on its own.
                                            i++;
                                        }
                                    }
                                }
                                else if (mov.MovimentType == Oids.idMovimentsTypeExitForBreak && workResume.RemoveBreakHour == false && i + 1 < todayTimeMovementsList.Count)
                                {
                                    // Break overruns are only considered when the break hour is
                                    // not removed from the work resume and a return movement
                                    // follows the break exit. GetCorrectBreak picks the scheduled
                                    // break for the break-exit time. If it finds none, no row is
                                    // added, but the return movement is still skipped by the i++
                                    // below.
                                    var breakSchedule = GetCorrectBreak(schedule, dateMoviment);
                                    if (breakSchedule != null)
                                    {
                                        var entryMovRelation = todayTimeMovementsList[i + 1];
                                        var entryMovRelationTime = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, entryMovRelation);
                                        var diffBreak = entryMovRelationTime - dateMoviment;
                                        // Duration holds a time of day used as a length and is
                                        // turned into a TimeSpan from its hour, minute and second.
                                        // Only breaks longer than that are examined. Both checks
                                        // below can add a row for the same break.
                                        if (diffBreak > new System.TimeSpan(breakSchedule.Duration.Hour, breakSchedule.Duration.Minute, breakSchedule.Duration.Second))
                                        {
                                            // Leaving for the break after the break's
                                            // EntryHourDate means work went on past the scheduled
                                            // break start, and that stretch is extra. Example:
                                            // break start 13:00, break exit 13:20 gives the row
                                            // 13:00–13:20.
                                            if (dateMoviment > breakSchedule.EntryHourDate)
                                            {
                                                //calcular o tempo em horas extras considerando agora a perspetiva de ser uma entrada em atraso
                                                var totalMinutes = (int)(dateMoviment - breakSchedule.EntryHourDate).TotalMinutes;

                                                if (totalMinutesRemaining >= totalMinutes)
                                                {
                                                    var zeroDate = new System.DateTime(2000, 1, 1);
                                                    var ts = zeroDate.AddMinutes(totalMinutes);

                                                    var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(breakSchedule.EntryHourDate) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");
                                                    if (result.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), breakSchedule.EntryHourDate, dateMoviment, ts, approved);
                                                    else
                                                        result[0]["toDelete"] = 0;

                                                    totalMinutesRemaining -= totalMinutes;

                                                }
                                                else
                                                {
                                                    // A short budget takes the last part of that
                                                    // stretch, ending at the break-exit movement.
                                                    var extraDate = dateMoviment.AddMinutes(-totalMinutesRemaining);
                                                    var zeroDate = new System.DateTime(2000, 1, 1);

                                                    var ts = zeroDate.AddMinutes(totalMinutesRemaining);
                                                    var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(extraDate) + "' AND extraEnd = '" + Utils.DateTimeToString(dateMoviment) + "' ");
                                                    if (result.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), extraDate, dateMoviment, ts, approved);
                                                    else
                                                        result[0]["toDelete"] = 0;
                                                    totalMinutesRemaining = 0;
                                                    break;
                                                }
                                            }

                                            // Returning before the break's ExitHourDate means work
                                            // resumed early. The stretch from the return to the
                                            // scheduled break end is extra. Example: return 13:40,
                                            // break end 14:00 gives 20 minutes.
                                            if (entryMovRelationTime < breakSchedule.ExitHourDate)
                                            {
                                                //calcular o tempo em horas extras considerando agora a perspetiva de ser uma entrada em atraso
                                                var totalMinutes = (int)(breakSchedule.ExitHourDate - entryMovRelationTime).TotalMinutes;

                                                if (totalMinutesRemaining >= totalMinutes)
                                                {
                                                    var zeroDate = new System.DateTime(2000, 1, 1);
                                                    var ts = zeroDate.AddMinutes(totalMinutes);

                                                    var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(entryMovRelationTime) + "' AND extraEnd = '" + Utils.DateTimeToString(breakSchedule.ExitHourDate) + "' ");
                                                    if (result.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), entryMovRelationTime, breakSchedule.ExitHourDate, ts, approved);
                                                    else
                                                        result[0]["toDelete"] = 0;

                                                    totalMinutesRemaining -= totalMinutes;

                                                }
                                                else
                                                {
                                                    // A short budget takes the first part of that
                                                    // stretch, counting forwards from the return.
                                                    var extraDate = entryMovRelationTime.AddMinutes(totalMinutesRemaining);
                                                    var zeroDate = new System.DateTime(2000, 1, 1);

                                                    var ts = zeroDate.AddMinutes(totalMinutesRemaining);
                                                    var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(entryMovRelationTime) + "' AND extraEnd = '" + Utils.DateTimeToString(extraDate) + "' ");
                                                    if (result.Length == 0)
                                                        _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), entryMovRelationTime, extraDate, ts, approved);
                                                    else
                                                        result[0]["toDelete"] = 0;
                                                    totalMinutesRemaining = 0;
                                                    break;
                                                }

                                            }
                                        }

                                    }

                                    // The return movement paired with this break exit is skipped
                                    // whether or not a row was added.
                                    i++;
                                }

                                // Stops once the budget is used. A partial allocation inside a
                                // rule has already left the loop with break.
                                if (totalMinutesRemaining <= 0)
                                    break;
                            }
                            // Minutes no rule claimed are placed right before the last movement.
                            // Example: last movement 18:30 with 15 left gives 18:15–18:30.
                            if (totalMinutesRemaining > 0)
                            {
                                var lastDateTemp = exitDate.AddMinutes(-totalMinutesRemaining);

                                var zeroDate2 = new System.DateTime(2000, 1, 1);

                                var ts2 = zeroDate2.AddMinutes(totalMinutesRemaining);

                                var result2 = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(lastDateTemp) + "' AND extraEnd = '" + Utils.DateTimeToString(exitDate) + "' ");
                                if (result2.Length == 0)
                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), lastDateTemp, exitDate, ts2, approved);
                                else
                                    result2[0]["toDelete"] = 0;
                            }
                        }

                        // Runs only after all allocation, so just the stored rows this pass did
                        // not reproduce are removed. Rows whose toDelete was set to 0 above
                        // survive.
                        foreach (DataRow dr in dtExtraHoursDetails.Rows)
                        {
                            // The flag is compared as text, so only a value whose string form is
                            // exactly "1" causes a delete.
                            if (dr["toDelete"].ToString() == "1")
                            {
                                _logic.DbMethods.DeleteWorkResumeExtraHoursById(dr["idWorkResumeExtraHours"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // Without a schedule, or on a holiday, there are no reference times. Only
                        // consecutive entry–exit pairs are used, from the first onward, until the
                        // budget runs out. Example: 10:00–13:00 and 14:00–17:00 with 240 extra
                        // minutes give 10:00–13:00 (180) and 14:00–15:00 (60).
                        if (todayTimeMovementsList != null)
                        {
                            for (var i = 0; i < todayTimeMovementsList.Count; i++)
                            {
                                var mov = todayTimeMovementsList[i];

                                var dateMoviment = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);

                                if (SharedUtils.IsEntryMovement(mov.MovimentType))
                                {
                                    // An entry that is the last movement has no end and is
                                    // ignored.
                                    if (i + 1 < todayTimeMovementsList.Count)
                                    {
                                        var nextMov = todayTimeMovementsList[i + 1];

                                        var nextDateMovement = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, nextMov);

                                        // Only an exit directly after the entry closes a pair. An
                                        // entry followed by another entry contributes nothing.
                                        if (SharedUtils.IsExitMovement(nextMov.MovimentType))
                                        {
                                            //minutos do mov atual até ao próximo mov, apenas se o próximo mov for uma saída e o intervalo dos movimento excederam na entrada prevista
                                            var totalMinutes = (int)(nextDateMovement - dateMoviment).TotalMinutes;

                                            if (totalMinutesRemaining >= totalMinutes)
                                            {
                                                //se os minutos extra que a entrada não cumpriu forem inferiores aos minutos em horas extra ainda por gastar, todos os minutos em que o colaborador esteve no posto foram minutos extra

                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutes);

                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(dateMoviment) + "' AND extraEnd = '" + Utils.DateTimeToString(nextDateMovement) + "' ");
                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), dateMoviment, nextDateMovement, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;

                                                totalMinutesRemaining -= totalMinutes;
                                            }
                                            else
                                            {
                                                //os minutos para gastar do tempo entrada não cheagam para gastar todas as horas de tempo extra, por isso a data final é a data do movimento + os minutos do movimento atual estiveram no posto no período extra (a entrada a cedo não conta para nada porque não está previsot)
                                                var extraDate = dateMoviment.AddMinutes(totalMinutesRemaining);
                                                var zeroDate = new System.DateTime(2000, 1, 1);

                                                var ts = zeroDate.AddMinutes(totalMinutesRemaining);
                                                var result = dtExtraHoursDetails.Select("extraStart = '" + Utils.DateTimeToString(dateMoviment) + "' AND extraEnd = '" + Utils.DateTimeToString(extraDate) + "' ");
                                                if (result.Length == 0)
                                                    _logic.DbMethods.AddWorkResumeExtraHours(workResume.IdWorkResume.ToString(), dateMoviment, extraDate, ts, approved);
                                                else
                                                    result[0]["toDelete"] = 0;
                                                totalMinutesRemaining = 0;
                                                break;
                                            }

                                            // Skips the exit just paired so the loop resumes at
                                            // the next entry.
                                            i++;
                                        }
                                    }
                                }

                                if (totalMinutesRemaining <= 0)
                                    break;
                            }
                        }

                        // Same reconciliation as the scheduled branch: stored rows not matched in
                        // this pass are deleted.
                        foreach (DataRow dr in dtExtraHoursDetails.Rows)
                        {
                            if (dr["toDelete"].ToString() == "1")
                                _logic.DbMethods.DeleteWorkResumeExtraHoursById(dr["idWorkResumeExtraHours"].ToString());
                        }
                    }
                }
                else if (dtExtraHoursDetails.Rows.Count > 0)
                {
                    // No extra time is left, so every stored detail row of this work resume is
                    // removed in one call. The Rows.Count check avoids the call when nothing is
                    // stored.
                    _logic.DbMethods.DeleteWorkResumeExtraHours(workResume.IdWorkResume.ToString());
                }
            }
        }

        /// <summary>
        /// Takes time spent inside the entry and exit tolerance windows out of the extra-hours
        /// total, in place on workResume. SaveWorkResumeExtraHoursDetails matches this: when the
        /// same parameter is on, its early/late rules only count time beyond the windows.
        /// </summary>
        private void ApplyExtraHoursDiscountTolerance(WorkResumeDto workResume, bool halfHoliday, ScheduleDto schedule,
            List<MovementDto> todayTimeMovementsList)
        {
            // Leaves the total unchanged when the parameter is off, the schedule is Isento, there
            // is no extra time, or the day is a full holiday. A full holiday still proceeds if
            // holidays count as normal days and the employee has a schedule.
            if (!_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod || schedule.Isento ||
                workResume.ExtraHoursTimeSpan.TotalSeconds == 0 ||
                (workResume.IsHoliday && !halfHoliday &&
                 (!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule ||
                  !schedule.EmployeeHasSchedule)))
                return;

            if (schedule.EmployeeHasSchedule)
            {
                // Every movement is tested against both windows, whatever its type.
                foreach (var mov in todayTimeMovementsList)
                {
                    var movDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);

                    // Only movements strictly inside the early window count. The minutes from the
                    // movement to the scheduled entry are subtracted. Example: window 08:45–09:00,
                    // movement 08:50 removes 10 minutes.
                    if (schedule.StartEntryHourDate < movDate && movDate < schedule.EntryHourDate)
                        workResume.ExtraHoursTimeSpan =
                            workResume.ExtraHoursTimeSpan.Subtract(schedule.EntryHourDate -
                                                                   movDate); //Remove da conta Horas Extra Tolerância ao Cedo

                    // Only movements strictly inside the late window count. The minutes from the
                    // scheduled exit to the movement are subtracted. Example: exit 18:00, window
                    // end 18:15, movement 18:05 removes 5 minutes.
                    if (schedule.ExitHourDate < movDate && movDate < schedule.StopExitHourDate)
                        workResume.ExtraHoursTimeSpan =
                            workResume.ExtraHoursTimeSpan.Subtract(movDate -
                                                                   schedule.ExitHourDate); //Remove da conta Horas Extra Tolerância ao Tarde
                }
            }
        }

        /// <summary>
        /// Subtracts whole tolerance windows from the extra-hours total, in place on workResume,
        /// when movements fall outside them. This differs from ApplyExtraHoursDiscountTolerance,
        /// which removes only the minutes spent inside a window.
        /// </summary>
        private void RemoveToleranceTimeFromExtraHours(WorkResumeDto workResume, bool halfHoliday,
            ScheduleDto schedule, List<MovementDto> todayTimeMovementsList)
        {
            // Uses the same holiday and Isento guards as ApplyExtraHoursDiscountTolerance. The
            // zero-extra check is instead made below as a positive-only test.
            if (!_logic.Parameters.ParametersDto.RemoveToleranceTimeFromExtraHours || schedule.Isento ||
                (workResume.IsHoliday && !halfHoliday && (!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule ||
                                                          !schedule.EmployeeHasSchedule)))
                return;

            if (schedule.EmployeeHasSchedule)
            {
                if (workResume.ExtraHoursTimeSpan.TotalSeconds > 0)
                {
                    foreach (var mov in todayTimeMovementsList)
                    {
                        var movDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);

                        // A movement at or before the early-window start means the whole window
                        // passed before the scheduled entry, so the window's full length is
                        // subtracted. Example: window 08:45–09:00 removes 15 minutes, however
                        // early the movement was.
                        if (movDate <= schedule.StartEntryHourDate)
                            workResume.ExtraHoursTimeSpan =
                                workResume.ExtraHoursTimeSpan.Subtract(schedule.EntryHourDate -
                                                                       schedule.StartEntryHourDate); //Remove da conta Horas Extra Tolerância ao Cedo	

                        // A movement at or after the late-window end means the whole window was
                        // worked, so its full length (StopExitHourDate minus ExitHourDate) is
                        // subtracted.
                        if (movDate >= schedule.StopExitHourDate)
                            workResume.ExtraHoursTimeSpan =
                                workResume.ExtraHoursTimeSpan.Subtract(schedule.StopExitHourDate -
                                                                       schedule.ExitHourDate); //Remove da conta Horas Extra Tolerância ao Tarde
                    }
                }
            }
        }

        /// <summary>
        /// Enforces a monthly limit on lateness in minutes. It adds the day's lateness to the
        /// stored lateness for the month so far. Once the limit is passed, it records either a
        /// full-day fault or an unjustified absence for the late part of the first entry.
        /// </summary>
        private void HandleMaxLateMonth(System.Guid idEmployees, System.DateTime date, WorkResumeDto workResume, ScheduleDto schedule, List<MovementDto> todayTimeMovementsList, List<AbsenceWithReasonDto> listAbsencesOfDay, ref System.TimeSpan tsTotalAbsences)
        {
            // Runs only when a limit is configured and the day is already flagged late.
            if (_logic.Parameters.ParametersDto.MaxLateMonth > 0 && workResume.Late)
            {
                DateTime dateFirstMonth = new DateTime(date.Year, date.Month, 1, 0, 0, 0);
                // Last second of the previous day. The query covers the month up to yesterday, and
                // today's lateness is added from the work resume instead.
                DateTime dateToday = date.Date.AddSeconds(-1);

                var workResumes = _logic.DbMethods.GetWorkResume(dateFirstMonth, dateToday,
                        idEmployees.ToString(), "", false, false, false, false, false, false);

                // lateTime is read as a date-time whose time of day is the late duration, so only
                // its time-of-day minutes are summed.
                double lateTimeMin = workResumes.AsEnumerable().Sum(row => Convert.ToDateTime(row["lateTime"]).TimeOfDay.TotalMinutes) + workResume.LateTimeTimeSpan.TotalMinutes;

                if (lateTimeMin > _logic.Parameters.ParametersDto.MaxLateMonth)
                {
                    if (_logic.Parameters.ParametersDto.AddFullDayAbsenceOnMaxLate)
                    {
                        // Month total before today. The full-day fault is added only on the day
                        // that crosses the limit. Example: limit 60, 50 before and 15 today gives
                        // 65 and a fault. On a later late day the earlier total is already 65, not
                        // below 60, so no new full-day fault is added.
                        var totalCurrentMonthMin = lateTimeMin - workResume.LateTimeTimeSpan.TotalMinutes;

                        if (totalCurrentMonthMin < _logic.Parameters.ParametersDto.MaxLateMonth)
                        {
                            // The fault covers the schedule's expected work hours for the day.
                            addFaultToAbsences(idEmployees, date, true, schedule.TsExpectedWorkHours, todayTimeMovementsList, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                    }
                    else
                    {
                        // Otherwise the day's first entry is checked, and the absence runs from
                        // the scheduled entry to that entry.
                        foreach (var mov in todayTimeMovementsList)
                        {
                            if (SharedUtils.IsEntryMovement(mov.MovimentType))
                            {
                                var movDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);
                                if (movDate > schedule.EntryHourDate)
                                {
                                    //Criar ausência injustificada neste momento do dia
                                    CheckIfCanAddAbsence(idEmployees, schedule.EntryHourDate, movDate, Oids.idReasonsLate, true, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                }

                                // Leaves after the first entry even when it was on time, so later
                                // entries never create this absence.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records absences for a late first entry, an early last exit, and late or early break
        /// movements, depending on two parameters. The whole-day rules and the break rules each
        /// have their own parameter, so either set can be enabled alone.
        /// </summary>
        private void HandleLateEntryOrEarlyExit(
            Guid idEmployee, WorkResumeDto workResume, ScheduleDto schedule,
            List<MovementDto> todayTimeMovementsList, List<AbsenceWithReasonDto> listAbsencesOfDay,
            ref TimeSpan tsTotalAbsences)
        {
            //Calcular Faltas para entradas e saídas
            if (_logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit || _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks)
            {
                // Requires a schedule. A holiday qualifies only when holidays count as normal
                // days. Isento schedules, vacation days and days without movements are skipped.
                if (schedule.EmployeeHasSchedule)
                    //Caso o utilizador não tenha horário não faz o resto
                    if (!workResume.IsHoliday || (workResume.IsHoliday &&
                       _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule &&
                       schedule.EmployeeHasSchedule))
                        if (!schedule.Isento && !workResume.IsOnVacancies && todayTimeMovementsList.Count > 0)
                        {
                            // An exception is logged and swallowed. The movements after the
                            // failing one are then not processed, but the caller continues.
                            try
                            {
                                foreach (var mov in todayTimeMovementsList)
                                {
                                    var dateMoviment = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);

                                    // Only the list's first movement, and only if it is an entry,
                                    // is tested for lateness.
                                    if (SharedUtils.IsEntryMovement(mov.MovimentType) && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit && todayTimeMovementsList.IndexOf(mov) == 0)
                                    //caso seja uma entrada, esteja activo a parametrização de falta em caso de entrada / saida atrasada e seja o primeiro movimento de entrada da lista
                                    {
                                        // Snaps the entry onto a fixed-presence block start if it
                                        // falls inside one.
                                        AdjustForFixedSchedule(schedule, ref dateMoviment, true);

                                        // Late only beyond the entry tolerance end. The absence
                                        // starts at the scheduled entry if
                                        // ToleranceCountToLateEntry is set, otherwise at the
                                        // tolerance end. Example: scheduled 09:00, tolerance to
                                        // 09:10, entry 09:25 gives 09:00–09:25 or 09:10–09:25.
                                        if (dateMoviment > schedule.StopEntryHourDate)
                                        {
                                            var totalAbsences = CheckIfCanAddAbsence(idEmployee, _logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? schedule.EntryHourDate : schedule.StopEntryHourDate, dateMoviment, Oids.idReasonsLate, true, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                            // Late and its time are set here only when the day is
                                            // not already marked late, so existing lateness is not
                                            // added to again.
                                            if (!workResume.Late && totalAbsences.TotalMinutes > 0)
                                            {
                                                workResume.Late = true;
                                                workResume.LateTimeTimeSpan = workResume.LateTimeTimeSpan.Add(totalAbsences);
                                            }
                                        }
                                    }
                                    else if (SharedUtils.IsExitMovement(mov.MovimentType) && todayTimeMovementsList.IndexOf(mov) == todayTimeMovementsList.Count - 1 && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit)
                                    //caso seja a última saída logo este será o movimento mais recente encontrado
                                    {
                                        AdjustForFixedSchedule(schedule, ref dateMoviment, false);

                                        // Early only before the exit tolerance start. The absence
                                        // ends at the scheduled exit if ToleranceCountToEarlyExit
                                        // is set, otherwise at the tolerance start. Example:
                                        // scheduled exit 18:00, tolerance from 17:50, exit 17:30
                                        // gives 17:30–18:00 or 17:30–17:50.
                                        if (dateMoviment < schedule.StartExitHourDate)
                                        {
                                            CheckIfCanAddAbsence(idEmployee, dateMoviment, _logic.Parameters.ParametersDto.ToleranceCountToEarlyExit ? schedule.ExitHourDate : schedule.StartExitHourDate, Oids.idReasonsEarlyExit, false, true, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                        }
                                    }
                                    else if (mov.MovimentType == Oids.idMovimentsTypeEntryAfterBreak && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks)
                                    {
                                        // Break returns and break exits are handled at any
                                        // position in the list, but only when the break parameter
                                        // is on.
                                        HandleBreakEntry(idEmployee, schedule, dateMoviment, mov, todayTimeMovementsList, workResume, listAbsencesOfDay, ref tsTotalAbsences);
                                    }
                                    else if (mov.MovimentType == Oids.idMovimentsTypeExitForBreak && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks)
                                    {
                                        HandleBreakExit(idEmployee, schedule, dateMoviment, listAbsencesOfDay, ref tsTotalAbsences);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The client id is added to the message only in cloud mode.
                                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error extraHoursDiscountTolerancePeriod, for employee(id):  " + idEmployee, ex);
                            }
                        }
            }
        }

        /// <summary>
        /// When FaultInCaseOfMissingFixedSchedule is on, moves a time that falls strictly inside a
        /// fixed block onto that block's start (isStart) or end. Example: block 10:00–12:00, time
        /// 10:30 becomes 10:00 with isStart and 12:00 without.
        /// </summary>
        private void AdjustForFixedSchedule(ScheduleDto schedule, ref System.DateTime dateMoviment, bool isStart)
        {
            if (_logic.Parameters.ParametersDto.FaultInCaseOfMissingFixedSchedule)
            {
                if (schedule.Fixed1 && (dateMoviment > schedule.FixedStart1Date && dateMoviment < schedule.FixedStop1Date))
                {
                    dateMoviment = isStart ? schedule.FixedStart1Date : schedule.FixedStop1Date;
                }

                // Tested after block 1 with the possibly updated time. The time is moved again
                // only if it lies strictly inside block 2.
                if (schedule.Fixed2 && (dateMoviment > schedule.FixedStart2Date && dateMoviment < schedule.FixedStop2Date))
                {
                    dateMoviment = isStart ? schedule.FixedStart2Date : schedule.FixedStop2Date;
                }
            }
        }

        /// <summary>
        /// Checks a return from break. A return after the break's tolerance end is recorded as
        /// late. Otherwise a break longer than its scheduled duration gets an absence for the
        /// excess. Either case adds to the day's Late time.
        /// </summary>
        private void HandleBreakEntry(System.Guid idEmployee, ScheduleDto schedule, System.DateTime dateMoviment, MovementDto movement, List<MovementDto> todayTimeMovementsList, WorkResumeDto workResume, List<AbsenceWithReasonDto> listAbsencesOfDay, ref System.TimeSpan tsTotalAbsences)
        {
            //movimento entrada de uma pausa
            var breakSchedule = GetCorrectBreak(schedule, dateMoviment);

            if (breakSchedule != null)
            {
                // The snap happens after GetCorrectBreak, so the break is chosen from the raw
                // movement time.
                AdjustForFixedSchedule(schedule, ref dateMoviment, true);

                bool bIsLate = false;
                // A return after the break's StopExitHourDate is late. The absence starts at the
                // break's ExitHourDate or at its tolerance end, depending on
                // ToleranceCountToLateEntry. Unlike the day's first entry, this adds Late time
                // even when the day is already late.
                if (dateMoviment > breakSchedule.StopExitHourDate)
                {
                    var totalAbsences = CheckIfCanAddAbsence(idEmployee, _logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? breakSchedule.ExitHourDate : breakSchedule.StopExitHourDate, dateMoviment, Oids.idReasonsLate, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                    if (totalAbsences.TotalMinutes > 0)
                    {
                        workResume.Late = true;
                        workResume.LateTimeTimeSpan = workResume.LateTimeTimeSpan.Add(totalAbsences);
                        bIsLate = true;
                    }
                }

                if (!bIsLate) //caso não tenha adicionado já um atraso corrigir o tempo entrada na pausa caso tenha, é necessário porque em todos os dias foi usado default de 30 minutos
                {
                    // Otherwise, when the movement just before this return is a break exit, the
                    // actual break length is compared with the scheduled duration.
                    if (todayTimeMovementsList.IndexOf(movement) > 0 && todayTimeMovementsList[todayTimeMovementsList.IndexOf(movement) - 1].MovimentType == Oids.idMovimentsTypeExitForBreak)
                    {
                        var exitMovement = todayTimeMovementsList[todayTimeMovementsList.IndexOf(movement) - 1];
                        var dateMovementExitBreak = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, exitMovement);

                        var totalBreakTime = dateMoviment - dateMovementExitBreak;

                        if (totalBreakTime > breakSchedule.TsDuration)
                        {
                            // The absence covers only the excess and ends at the return. Example:
                            // break exit 13:00, return 14:10, duration 1h gives 70 minutes taken,
                            // 10 over, and an absence from 14:00 to 14:10.
                            var totalAbsences = CheckIfCanAddAbsence(idEmployee, dateMoviment.AddMinutes(-(totalBreakTime - breakSchedule.TsDuration).TotalMinutes), dateMoviment, Oids.idReasonsLate, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            if (totalAbsences.TotalMinutes > 0)
                            {
                                workResume.Late = true;
                                workResume.LateTimeTimeSpan = workResume.LateTimeTimeSpan.Add(totalAbsences);
                            }
                        }
                    }
                }
            }
        }

    }
}
