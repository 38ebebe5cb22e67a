/*
 * Classifies a new clock punch for an employee as a schedule, break or extra-hours entry or exit,
 * then either stores it through AddMovement or changes an existing one through UpdateMovement. The
 * decision draws on the employee's schedule, the vacation and holiday flags, the type and date of
 * the previous movement, and switches read from _logic.Parameters.ParametersDto. With a working
 * schedule, the punch time falls into one of five ranges built from the schedule's entry and exit
 * bounds, and each range maps the previous movement type to the next one. Without a schedule,
 * entries and exits alternate using extra-hours types.
 */
using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Core
    {


        /// <summary>
        /// Returns true when the punch was passed to AddMovement or UpdateMovement. Returns false
        /// when the punch is refused because of the fixed entry/exit parameter, or because the
        /// previous movement type matches no case handled here. The update flag picks
        /// UpdateMovement, which receives only the date, employee id, chosen type, schedule and
        /// reason. nameEmployee, idDevice, workCode and tnaEvent reach only AddMovement.
        /// lastMovement must provide a movimentType column, and in the scheduled path also a date
        /// column.
        /// </summary>
        private bool ProccessAutomaticAnalyseMovements(ScheduleDto schedule, bool isEmployeeOnVacations, bool isHoliday,
          string idEmployees, DateTime movementDate, DataTable lastMovement, bool update, string nameEmployee,
          string idDevice, string workCode, int tnaEvent, ReasonDto reasonDto)
        {
            // The scheduled rules apply only when all three conditions hold: the schedule says the
            // employee has one, and the day is neither a vacation nor a holiday. Every other
            // combination goes to the simpler alternation in the final else branch. So a scheduled
            // employee who punches on a holiday is recorded with extra-hours types, or has an open
            // schedule or break entry closed with a schedule exit.
            if (schedule.EmployeeHasSchedule && !isEmployeeOnVacations && !isHoliday)
            {
                // Every debug line in this method is prefixed with the client id and a space when
                // ClientId differs from the empty string. With an empty id, the message is written
                // unprefixed.
                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + " Employee has Schedule");
                // An empty previous-movement table means nothing is open, so the punch is taken as
                // a schedule entry. No time window of the schedule is checked on this path.
                if (lastMovement.Rows.Count == 0)
                {
                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "if (lastMov.Rows.Count == 0)");
                    // With update set, the chosen type goes to UpdateMovement instead of a new row
                    // being added. The same add-or-update split repeats in every branch below, and
                    // both sides always receive the same movement type. Only the timestamp passed
                    // can differ, and only where the fixed-hour parameter applies.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                        // The schedule id is passed as text. The description embeds the employee
                        // name and movementDate, formatted with DateTime.ToString, which uses the
                        // current culture's default format.
                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN,
                            idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate.ToString(),
                            workCode, tnaEvent, reasonDto);
                    }
                    // Returning here means the previous-movement fields and the work-code lookup
                    // further down are never evaluated for an employee's first punch.
                    return true;
                }
                else
                {
                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "employee has moviments");
                    // Only the first row of lastMovement is read, so the caller's ordering decides
                    // which movement counts as the previous one. A DBNull movimentType becomes an
                    // empty string through ToString. Any type that matches none of the cases below
                    // ends in the UNABLE TO IDENTIFY log and a false result.
                    string movementType = lastMovement.Rows[0]["movimentType"].ToString();
                    // The previous movement's timestamp is compared with the schedule's entry
                    // bounds. This tells whether that movement happened during today's entry
                    // period, for example an entry at 08:10 against a window of 08:00 to 09:30.
                    // Convert.ToDateTime throws on a DBNull value, so a row without a date stops
                    // the method with an exception.
                    DateTime date = Convert.ToDateTime(lastMovement.Rows[0]["date"]);

                    // noWorkCodesSet is true only when the lookup returns a table with zero rows
                    // for the span from one second after this punch up to schedule.EndOfDay. If
                    // the lookup returns null, the null-conditional yields a null count, null == 0
                    // is false, and the flag stays false. In the entry window and mid-day ranges,
                    // a true value turns what would be a break exit into a schedule exit. The
                    // lookup runs even on paths that never read the flag, such as the Isento
                    // branch.
                    bool noWorkCodesSet = (_logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.EndOfDay, false)?.Rows.Count) == 0;


                    // For schedules flagged Isento, the time windows are not consulted at all. Any
                    // entry-type previous movement (schedule, break or extra-hours entry) is
                    // closed with a schedule exit, and any exit-type previous movement is followed
                    // by a schedule entry. Every path inside this block returns, so the window
                    // logic below runs only for schedules without the flag.
                    if (schedule.Isento)
                    {
                        // employee checks in    
                        if (movementType == Util.constMovementTypeScheduleIN
                           || movementType == Util.constMovementTypeBreakIN || movementType == Util.constMovementTypeExtraHoursIN)
                        {
                            // This flow produces no break or extra-hours types of its own. An open
                            // break or extra-hours entry is closed exactly like a schedule entry,
                            // with a schedule exit.
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                            if (update)
                            {
                                UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                            }
                            else
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                            }

                            return true;
                        }
                        // employee checks out           
                        
                        if (movementType == Util.constMovementTypeScheduleOUT || movementType == Util.constMovementTypeBreakOUT || movementType == Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT)
                        {
                            // Exit-type previous movements here include the extra-hours exit.
                            // After extra hours, the next punch on an Isento schedule still
                            // becomes an ordinary schedule entry, not another extra-hours entry.
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                            if (update)
                            {
                                UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                            }
                            else
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                            }

                            return true;
                        }
                        else
                        {
                            // The previous type was none of the six types listed in the two checks
                            // above. Nothing is recorded: the type and employee id are written to
                            // the information log and false is returned.
                            AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 1773 . " + idEmployees, 1);
                            return false;
                        }
                    }

                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "have schedule");
                
                    // The punch time is placed in one of five ranges, tested in order: before
                    // StartEntryHourDate, inside [StartEntryHourDate, StopEntryHourDate], strictly
                    // between the two windows, inside [StartExitHourDate, StopExitHourDate], and
                    // after StopExitHourDate. Each test relies on the earlier ones having failed,
                    // so together they cover every time. With windows 08:00–09:30 and 17:00–18:30,
                    // a punch at 07:45 takes the first range, 09:30 the second, 12:00 the third,
                    // 17:00 the fourth and 19:00 the fifth.
                    if (movementDate < schedule.StartEntryHourDate)
                    {
                        // schedule out (completing work day)                   
                        if (movementType == Util.constMovementTypeScheduleIN || movementType == Util.constMovementTypeBreakIN)
                        {
                            // A punch earlier than the entry window, while a schedule or break
                            // entry is still open, closes that entry with a schedule exit at the
                            // punch time. It is not read as a fresh entry, and the fixed-hour
                            // parameter plays no part in this range.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " work IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                            }

                            return true;
                        }

                        // IsExitMovement is tested before the explicit extra-hours entry check.
                        // Whatever types it recognises therefore start a new period here. The
                        // early punch is then recorded as an extra-hours entry, unless
                        // TypologyExtraHoursOnlyOnDaysWithoutSchedule is set, in which case it is
                        // typed as a schedule entry.
                        if (SharedUtils.IsExitMovement(movementType))
                        {
                            // extra hours in on days without schedule
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                // The same ternary appears wherever the scheduled path would
                                // choose an extra-hours type. With
                                // TypologyExtraHoursOnlyOnDaysWithoutSchedule on, extra-hours
                                // entry and exit are replaced by the schedule entry and exit.
                                // Extra work on scheduled days is then stored with schedule types.
                                UpdateMovement(movementDate, idEmployees, (
                                  _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                    Util.constMovementTypeScheduleIN :
                                    Util.constMovementTypeExtraHoursIN), schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), (
                                  _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                    Util.constMovementTypeScheduleIN :
                                    Util.constMovementTypeExtraHoursIN), idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                            }
                            return true;
                        }
                        // extra hours out on days without schedule
                        else if (movementType == Util.constMovementTypeExtraHoursIN)
                        {
                            // An open extra-hours entry met before the entry window is closed with
                            // the extra-hours exit, or with a schedule exit when the typology
                            // parameter is on. The add path writes the choice as an if/else
                            // instead of the ternary used for update, but both give the same type.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                UpdateMovement(movementDate, idEmployees, (
                                  _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                    Util.constMovementTypeScheduleOUT :
                                    Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT), schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                                else
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }
                        else
                        {
                            // Any other previous type in the early range is logged and refused
                            // with false. This covers exit types that IsExitMovement does not
                            // recognise and break entries are not among them.
                            AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 1802 . " + idEmployees, 1);
                            return false;
                        }
                    }
                    // employee checks in between start and stop entry hour (1)(OK) ////////
                    else if (schedule.StartEntryHourDate <= movementDate && movementDate <= schedule.StopEntryHourDate)
                    {
                        // Inside the entry window, with a schedule or break entry still open, the
                        // outcome depends on when that entry was made. If it also fell inside
                        // today's entry window, the new punch is an exit shortly after entering.
                        // Otherwise the open entry is older, and the punch starts the day with a
                        // schedule entry. With a 08:00–09:30 window, an entry at 08:05 and a punch
                        // at 08:40 give an exit; an entry the previous evening and a punch at
                        // 08:40 give a schedule entry.
                        if ((movementType == Util.constMovementTypeScheduleIN || movementType == Util.constMovementTypeBreakIN))
                        {
                            // user has entered the day and must break (only if parameter ScheduleEntryHourFixed is not active)
                            if (schedule.StartEntryHourDate <= date && date <= schedule.StopEntryHourDate)
                            {
                                // When ScheduleEntryAndExitHourFixed is on, a second punch inside
                                // the entry window after entering is not accepted as an exit. The
                                // else branch logs the reason and returns false without recording
                                // anything.
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                        // With the flag true (the lookup for the rest of the
                                        // schedule day returned no rows), the exit is a schedule
                                        // exit. Otherwise it is a break exit. For example, a punch
                                        // at 08:40 after an 08:05 entry becomes a schedule exit
                                        // only when that lookup is empty.
                                        if (noWorkCodesSet)
                                        {
                                            UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                        }
                                        else
                                        {
                                            UpdateMovement(movementDate, idEmployees, Util.constMovementTypeBreakOUT, schedule, reasonDto);
                                        }

                                    }
                                    else
                                    {
                                        // The debug text reads breakOUT for both outcomes,
                                        // including when a schedule exit is stored.
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                        if (noWorkCodesSet)
                                        {
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                        }
                                        else
                                        {
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeBreakOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                        }

                                        // Only the add path writes this extra information log. The
                                        // update path records the same type without it.
                                        AddLogInformation("Break, out of break time." + idEmployees, 1);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // The log text names the parameter ScheduleEntryHourFixed,
                                    // while the flag actually checked is
                                    // ScheduleEntryAndExitHourFixed.
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                    return false;
                                }
                            }
                            // schedule (completing work day)
                            else
                            {
                                // The open entry predates the entry window, so the punch becomes a
                                // schedule entry. With ScheduleEntryAndExitHourFixed on, the added
                                // movement is stamped at schedule.EntryHourDate instead of the
                                // punch time, while the update path still passes movementDate. For
                                // example, a punch at 08:40 with a 09:00 entry hour is stored at
                                // 09:00.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        // Both the movement time and the description text use
                                        // EntryHourDate here, so the stored row shows the
                                        // schedule's entry hour, not the time the device reported.
                                        AddMovement(schedule.EntryHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                        }
                        // employee checks out                        
                        else if (movementType == Util.constMovementTypeScheduleOUT || movementType == Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT)
                        {
                            // After a schedule or extra-hours exit, a punch in the entry window
                            // starts a new schedule entry. It is stamped at schedule.EntryHourDate
                            // when adding with the fixed parameter on, and at movementDate
                            // otherwise.
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    // The stamping rule is the same as for an old open entry
                                    // above: the add path uses EntryHourDate and the update path
                                    // uses movementDate.
                                    AddMovement(schedule.EntryHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            else
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }
                        else if (movementType == Util.constMovementTypeBreakOUT)
                        {
                            // just entered day
                            if (schedule.StartEntryHourDate <= date && date <= schedule.StopEntryHourDate)
                            {
                                // After a break exit, a punch in the entry window resumes work
                                // with a break entry. This happens only when the break exit itself
                                // fell inside today's entry window and the fixed parameter is off.
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeBreakIN, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeBreakIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // Unlike the matching case for open entries, this branch does
                                    // not return. Control leaves the break-exit branch and reaches
                                    // the UNABLE TO IDENTIFY log after the type checks. The punch
                                    // is therefore logged twice and the method returns false.
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                }
                            }
                            // schedule (completing work day)
                            else
                            {
                                // A break exit from before the entry window does not lead to a
                                // break entry. The punch becomes a schedule entry, stamped at
                                // schedule.EntryHourDate when adding with the fixed parameter on.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(schedule.EntryHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                        }
                        else if (movementType == Util.constMovementTypeExtraHoursIN)
                        {
                            // An open extra-hours entry met inside the entry window is closed with
                            // a schedule exit, not an extra-hours exit, and the typology parameter
                            // is not read here. When adding with the fixed parameter on, the exit
                            // is stamped at schedule.EntryHourDate.
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(schedule.EntryHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            else
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }

                        // Reached in two cases: by previous types not handled in the entry window,
                        // and by the fixed-parameter break case that logs without returning.
                        // Nothing is recorded.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 1871 . " + idEmployees, 1);
                        return false;
                    }
                    // employee checks in between stop entry hour and start exit hour (2)(OK)
                    else if (movementDate > schedule.StopEntryHourDate && movementDate < schedule.StartExitHourDate)
                    {
                        // employee checks out               
                        if (movementType == Util.constMovementTypeScheduleIN || movementType == Util.constMovementTypeBreakIN || movementType == Util.constMovementTypeExtraHoursIN)
                        {
                            // Between the windows (for example 12:30 with windows 08:00–09:30 and
                            // 17:00–18:30), any open entry is closed, including an extra-hours
                            // one. The choice between schedule exit and break exit follows
                            // noWorkCodesSet, as in the entry window. Here the fixed parameter
                            // plays no part and no extra log is written.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                if (noWorkCodesSet)
                                {
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                }
                                else
                                {
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeBreakOUT, schedule, reasonDto);
                                }
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                if (noWorkCodesSet)
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                                else
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeBreakOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }
                        // employee checks in                       
                        else if (movementType == Util.constMovementTypeScheduleOUT || movementType == Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT)
                        {
                            // After a schedule or extra-hours exit, a mid-day punch is a new
                            // schedule entry at the actual punch time. The fixed parameter is not
                            // checked in this range.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                            }
                            return true;
                        }
                        else if (movementType == Util.constMovementTypeBreakOUT)
                        {
                            // break to late
                            if (schedule.StartEntryHourDate <= date)
                            {
                                // The break exit counts as part of today when it happened at or
                                // after StartEntryHourDate, and the punch then ends the break with
                                // a break entry. For example, a break exit at 12:00 and a punch at
                                // 13:00 give a break entry.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeBreakIN, schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeBreakIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Break IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                                return true;
                            }
                            // schedule (completing work day)
                            else
                            {
                                // A break exit from before today's entry window, such as one on
                                // the previous day, leads to a schedule entry instead of a break
                                // entry.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleIN, schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                                return true;
                            }
                        }
                        else
                        {
                            // Other previous types in the mid-day range are logged and refused
                            // with false.
                            AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 1925 . " + idEmployees, 1);
                            return false;
                        }
                    }
                    // employee checks in between (3)(OK)
                    else if (schedule.StartExitHourDate <= movementDate && movementDate <= schedule.StopExitHourDate)
                    {
                        // In the exit window, an open schedule or break entry is closed with a
                        // schedule exit. The split below, on whether that entry was at or after
                        // StartEntryHourDate, leads to the same actions on both sides.
                        if (movementType == Util.constMovementTypeScheduleIN || movementType == Util.constMovementTypeBreakIN)
                        {
                            // was present in time                            
                            if (schedule.StartEntryHourDate <= date)
                            {
                                // For example, with ExitHourDate 17:30 and the fixed parameter on,
                                // a punch at 17:52 is added as a schedule exit at 17:30. An update
                                // still passes 17:52.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(schedule.ExitHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                            // was late, doing schedule
                            else
                            {
                                // This branch for an entry older than today's entry window
                                // performs exactly the same calls as the branch above, including
                                // the ExitHourDate stamping under the fixed parameter.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(schedule.ExitHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                        }
                        // employee checks out               
                        else if (movementType == Util.constMovementTypeBreakOUT)
                        {
                            // A break exit followed by a punch in the exit window gives a break
                            // entry, not a schedule exit. With the fixed parameter on, the added
                            // entry carries schedule.ExitHourDate as its time. No debug line is
                            // written in this branch.
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                if (update)
                                {
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeBreakIN, schedule, reasonDto);
                                }
                                else
                                {
                                    AddMovement(schedule.ExitHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeBreakIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            else
                            {
                                if (update)
                                {
                                    UpdateMovement(movementDate, idEmployees, Util.constMovementTypeBreakIN, schedule, reasonDto);
                                }
                                else
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeBreakIN, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }
                        // employee checks in (4)(OK)
                        else if (movementType == Util.constMovementTypeScheduleOUT || movementType == Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT)
                        {
                            // After a schedule or extra-hours exit made at or after
                            // StartEntryHourDate, a punch in the exit window starts extra hours,
                            // typed by the typology parameter. The else branch handles exits older
                            // than today's entry window and records a schedule exit instead.
                            if (schedule.StartEntryHourDate <= date)
                            {
                                if (movementType == Util.constMovementTypeScheduleOUT)
                                {
                                    // A schedule exit followed by another punch becomes extra
                                    // hours only when the fixed parameter is off. With it on, the
                                    // punch is logged and refused with false.
                                    if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                            UpdateMovement(movementDate, idEmployees, (
                                              _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                                Util.constMovementTypeScheduleIN :
                                                Util.constMovementTypeExtraHoursIN), schedule, reasonDto);
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                            {
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                            }
                                            else
                                            {
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursIN, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                            }
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // The rejected combination is: the fixed parameter is on
                                        // and a schedule exit already exists at or after today's
                                        // start of the entry window.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already exit and can entry on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Reached for an extra-hours exit as the previous type, since
                                    // the enclosing branch admits only schedule and extra-hours
                                    // exits. The fixed parameter is not checked on this path.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        UpdateMovement(movementDate, idEmployees, (
                                          _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                            Util.constMovementTypeScheduleIN :
                                            Util.constMovementTypeExtraHoursIN), schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                        }
                                        else
                                        {
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursIN, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                        }
                                    }
                                    return true;
                                }
                            }
                            else
                            {
                                // An exit from before today's entry window is followed here by a
                                // schedule exit. It is stamped at schedule.ExitHourDate when
                                // adding with the fixed parameter on.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(schedule.ExitHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                        }
                        // employee checks out
                        else if (movementType == Util.constMovementTypeExtraHoursIN)
                        {
                            // An open extra-hours entry made at or after StartEntryHourDate is
                            // closed with an extra-hours exit, or with a schedule exit under the
                            // typology parameter. The fixed parameter does not change the
                            // timestamp here.
                            if (schedule.StartEntryHourDate <= date)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    UpdateMovement(movementDate, idEmployees, (
                                       _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                        Util.constMovementTypeScheduleOUT :
                                        Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT), schedule, reasonDto);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " extra hours OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                    else
                                    {
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " extra hours OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                            else
                            {
                                // An extra-hours entry older than today's entry window is closed
                                // with a schedule exit instead. It uses schedule.ExitHourDate as
                                // its time when adding with the fixed parameter on.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(schedule.ExitHourDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                    }
                                }
                                return true;
                            }
                        }
                        else
                        {
                            // Other previous types in the exit window are logged and refused with
                            // false.
                            AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 2215 . " + idEmployees, 1);
                            return false;
                        }
                    }
                    // employee checks in outside (5)(OK)
                    else if (movementDate > schedule.StopExitHourDate)
                    {                       
                        // After the exit window (for example 19:10 with a window ending 18:30),
                        // the previous movement's date is no longer read. An open schedule or
                        // break entry gets a schedule exit, any exit starts extra hours, and an
                        // open extra-hours entry gets an extra-hours exit. The fixed parameter is
                        // not consulted, so each added movement keeps the actual punch time.
                        if (movementType == Util.constMovementTypeScheduleIN || movementType == Util.constMovementTypeBreakIN)
                        {
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                            }
                            return true;
                        }
                        else if ((movementType == Util.constMovementTypeBreakOUT) || (movementType == Util.constMovementTypeScheduleOUT) || (movementType == Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT))
                        {
                            // Unlike the early range, which relies on IsExitMovement, this range
                            // lists break, schedule and extra-hours exits explicitly.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                UpdateMovement(movementDate, idEmployees, (
                                  _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                    Util.constMovementTypeScheduleIN :
                                    Util.constMovementTypeExtraHoursIN), schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleIN, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                                else
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursIN, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }
                        else if (movementType == Util.constMovementTypeExtraHoursIN)
                        {
                            // The exit type follows the same typology ternary: a schedule exit
                            // when the parameter is on, an extra-hours exit otherwise.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                UpdateMovement(movementDate, idEmployees, (
                                  _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ?
                                    Util.constMovementTypeScheduleOUT :
                                    Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT), schedule, reasonDto);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                                else
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                                }
                            }
                            return true;
                        }
                        else
                        {
                            // Other previous types after the exit window are logged and refused
                            // with false.
                            AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 2047 . " + idEmployees, 1);
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Without a usable schedule (no schedule, vacation or holiday), punches alternate
                // between entries and exits with no time windows.
                // TypologyExtraHoursOnlyOnDaysWithoutSchedule is not read here, so new periods
                // always use the extra-hours entry type. The first punch with no previous movement
                // is likewise an extra-hours entry.
                if (lastMovement.Rows.Count == 0)
                {
                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                    if (update)
                    {
                        UpdateMovement(movementDate, idEmployees, Util.constMovementTypeExtraHoursIN, schedule, reasonDto);
                    }
                    else
                    {
                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursIN, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                    }
                }
                else
                {
                    // Only movimentType is read in this branch. The previous movement's date
                    // column is not converted, so a DBNull date cannot throw here.
                    string movementType = lastMovement.Rows[0]["movimentType"].ToString();
                    if (movementType == Util.constMovementTypeScheduleIN || //IN
                    movementType == Util.constMovementTypeBreakIN)
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                        // An open schedule or break entry, for example one made before a holiday
                        // began, is closed with a schedule exit rather than an extra-hours exit.
                        if (update)
                        {
                            UpdateMovement(movementDate, idEmployees, Util.constMovementTypeScheduleOUT, schedule, reasonDto);
                        }
                        else
                        {
                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE OUT  on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                        }
                    }
                    else if (movementType == Util.constMovementTypeExtraHoursIN)//EXTRA HOURS IN
                    {
                        // An open extra-hours entry is closed with the extra-hours exit type,
                        // regardless of any parameter.
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                        if (update)
                        {
                            UpdateMovement(movementDate, idEmployees, Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT, schedule, reasonDto);
                        }
                        else
                        {
                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS OUT  on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                        }
                    }
                    else if (movementType == Util.constMovementTypeScheduleOUT || //OUT
                    movementType == Util.constMovementTypeBreakOUT ||
                    movementType == Util.constMovementTypeExtraHoursMovementtTypeScheduleOUT)//extraHoursOutScheduleMovementType Type
                    {
                        // Any exit type, including a break exit, starts a new extra-hours entry.
                        // For example, a schedule exit at 18:00 on a holiday followed by a punch
                        // at 20:00 records an extra-hours entry at 20:00.
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                        if (update)
                        {
                            UpdateMovement(movementDate, idEmployees, Util.constMovementTypeExtraHoursIN, schedule, reasonDto);
                        }
                        else
                        {
                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), Util.constMovementTypeExtraHoursIN, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate.ToString(), workCode, tnaEvent, reasonDto);
                        }
                    }
                    else
                    {
                        // An unknown previous type is the only way this unscheduled branch returns
                        // false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movementType + ") line 2779 . " + idEmployees, 1);
                        return false;
                    }
                }
                // Reached after any recording branch of the unscheduled path; the result is true
                // whether the punch was added or updated.
                return true;
            }

            // The five range tests above between them cover every movementDate, and each of their
            // branches returns, so the scheduled path always leaves the method earlier.
            return false;
        }
    }
}
