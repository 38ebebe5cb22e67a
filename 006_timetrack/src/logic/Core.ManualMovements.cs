/*
 * Files one manually entered clock punch for an employee. The movement type is a GUID string
 * chosen from four inputs: attState (entry or exit), where the punch time falls against the
 * schedule's entry and exit windows, the type and date in row 0 of lastMovement, and two parameter
 * switches read from _logic. Each accepted punch ends in exactly one call: AddMovement inserts a
 * new row and UpdateMovement rewrites an existing one. A scheduled working day takes the long
 * window-based path. Days with no schedule, vacations and holidays take a short block at the end
 * that mostly files extra-hours types. Refused or unrecognised punches write nothing, log through
 * AddLogInformation and return false.
 */
using System;
using System.Data;
using time.track.logic.Dtos;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Files one manually entered punch for idEmployees at movementDate. With update set, the
        /// punch goes through UpdateMovement; otherwise AddMovement creates a row. In the scheduled
        /// part, attState 0 or 2 is an entry and 1 or 3 an exit; a value outside 0–3 never writes
        /// anything. Movement types are GUID strings, named in these notes by their first eight
        /// characters, and the debug labels pair them as follows: scheduleIN 47dbbf47, scheduleOUT
        /// 15fdeb65, breakIN e1129b5a, breakOUT 0570cc01, extraHoursIN efbee471, extraHoursOUT
        /// 537680e4. Returns true once an add or update call has been made. Returns false when the
        /// punch is refused or the last movement's type is not one of those six. schedule must not
        /// be null, because it is dereferenced before anything else.
        /// </summary>
        private bool ProccessManualMovements(ScheduleDto schedule, bool isEmployeeOnVacations, bool isHoliday, string idEmployees, DateTime movementDate, DataTable lastMovement,
         bool update, string nameEmployee, string idDevice, string workCode, int tnaEvent, int attState, int enrollNumber, ReasonDto reasonDto)
        {
            // Only a working day with a schedule goes through the window logic. With no schedule,
            // while isEmployeeOnVacations is true, or on a holiday, the punch skips the windows
            // entirely. The handling after this block then files it as an extra-hours movement, so
            // time punched on those days is recorded as overtime.
            if (schedule.EmployeeHasSchedule && !isEmployeeOnVacations && !isHoliday)
            {
                // Every debug line in this method uses the same prefix: the client id plus a space
                // when ClientId is not empty, and nothing otherwise. The messages only mark which
                // branch was taken and carry no data that the branch logic reads back.
                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + " Employee has Schedule");
                // employeeForgotToClockOut is true only when the query returns a table with zero
                // rows for the span that starts one second after the punch and ends at
                // schedule.EndOfDay. If the query returns null, the ?. comparison becomes null ==
                // 0, which is false, so a null result is read the same as "later movements exist".
                // The span passed in starts a second after movementDate, so the punch's own second
                // is not part of it. The value matters only for an exit in the gap between the
                // entry and exit windows when lastMovement is empty. The query still runs on every
                // call that reaches the scheduled block.
                bool employeeForgotToClockOut = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.EndOfDay, false)?.Rows.Count == 0;

                // With no rows in lastMovement there is nothing to pair this punch with, so its
                // type comes only from attState and the punch time. The window tests run in the
                // order before-entry, entry, gap, exit, after-exit, and the first match wins, so
                // if windows overlap the earlier test decides. Both ends of the entry window and
                // of the exit window are inclusive. Example with 08:30–09:30 and 17:00–18:00:
                // 08:29 is before entry, 09:30 is still entry, 09:31 is gap, 18:00 is still exit
                // and 18:01 is after exit.
                if (lastMovement.Rows.Count == 0)
                {
                    // This label is logged only when lastMovement has no rows. From here on, the
                    // chosen type depends on attState, the punch time and the schedule settings
                    // alone. No earlier movement type or date is consulted anywhere inside this
                    // branch.
                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "if (lastMov.Rows.Count == 0)");
                    // attState 0 and 2 share the entry path, and 1 and 3 share the exit path. Any
                    // other value skips both and ends in false at the end of the method.
                    if (attState == 0 || attState == 2) // Entrada
                    {
                        // Under schedule.Isento the windows are ignored. Every entry with no
                        // earlier movement is a scheduleIN at the punch time, and neither the
                        // fixed-hours nor the typology setting is read.
                        if (schedule.Isento)
                        {
                            // The update flag splits every decision in this method the same way.
                            // Both sides of the split always carry the same movement type. Only
                            // the call differs: UpdateMovement rewrites an existing movement,
                            // while AddMovement inserts a new row with the device, work code and
                            // description.
                            if (update)
                            {
                                // Isento is tested before any window comparison. An exempt
                                // schedule therefore never reaches the StartEntryHourDate or
                                // StopEntryHourDate tests, so the values held in those fields make
                                // no difference to an exempt employee's first entry.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                // UpdateMovement receives only the time, employee, type, schedule
                                // and reason. Device, work code, tnaEvent and description are not
                                // passed, so whatever happens to those fields on an update is left
                                // to UpdateMovement.
                                UpdateMovement(
                                    movementDate,
                                    idEmployees,
                                    "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                    schedule,
                                    reasonDto
                                );
                            }
                            else
                            {

                                // Example: an exempt employee with no earlier movement punches in
                                // at 11:20. A new scheduleIN row is added at 11:20, even though
                                // that time would fall in the gap on a non-exempt schedule.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                // The description is built with movementDate.ToString(), so its
                                // date text follows the current culture's format.
                                AddMovement(
                                    movementDate,
                                    idEmployees,
                                    nameEmployee,
                                    schedule.IdSchedules.ToString(),
                                    "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                    idDevice,
                                    string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate.ToString(),
                                    workCode,
                                    tnaEvent,
                                    reasonDto,
                                    ""
                                );
                            }
                            // true only means the add or update call was made; neither call's
                            // result is checked in this method.
                            return true;
                        }
                        else if (movementDate < schedule.StartEntryHourDate)
                        {
                            // A punch before StartEntryHourDate with no earlier movement starts
                            // extra hours. Example with an entry window of 08:30–09:30: an entry
                            // at 07:45 is extraHoursIN efbee471, or scheduleIN 47dbbf47 under the
                            // typology switch.
                            if (update)
                            {
                                // The label is written before the typology switch is read, so the
                                // log shows the same text whichever of the two types is finally
                                // chosen.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                // With TypologyExtraHoursOnlyOnDaysWithoutSchedule set, an entry
                                // outside the regular hours of a scheduled day is filed as
                                // scheduleIN 47dbbf47 rather than extraHoursIN efbee471. The debug
                                // label still reads extraHoursIN. The same switch picks
                                // scheduleOUT 15fdeb65 over extraHoursOUT 537680e4 for exits. The
                                // unscheduled handling at the end always writes the extra-hours
                                // types, so with this setting on, overtime types appear only on
                                // days without a schedule.
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    // Example: entry window 08:30–09:30, a punch at 07:45 with
                                    // update set, and the switch on. The movement is rewritten as
                                    // scheduleIN 47dbbf47 at 07:45. A punch before the window is
                                    // never snapped to EntryHourDate, whatever the fixed-hours
                                    // setting.
                                    UpdateMovement(
                                       movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    // With the switch off, the same 07:45 punch is rewritten as
                                    // extraHoursIN efbee471. The time 07:45 is kept unchanged.
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "efbee471-0088-4938-b963-2d3ef7b63a55",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // The add side of the early-entry case mirrors the update side
                                // above. The same typology test picks the same type, and only the
                                // call differs.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                // Same typology switch as the update path above; only the recorded
                                // row differs.
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    // The description passed here reads ExtraHours IN, but the
                                    // type stored is scheduleIN. The description text alone
                                    // therefore does not show which type a row carries; the type
                                    // argument does.
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    // Concatenating movementDate without ToString gives the same
                                    // text, because string concatenation calls ToString on it.
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "efbee471-0088-4938-b963-2d3ef7b63a55",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate,
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            // This return is reached after whichever of the four calls above ran.
                            // Neither the typology switch nor the update flag changes the result.
                            return true;
                        }
                        else if (schedule.StartEntryHourDate <= movementDate && movementDate <= schedule.StopEntryHourDate)
                        {
                            // With fixed entry/exit hours, the add path stores the entry at
                            // schedule.EntryHourDate rather than the punch time. The update path
                            // passes movementDate unchanged, so only new rows are snapped to the
                            // entry hour.
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // Under fixed hours, the update branch and the add branch still
                                // carry the same scheduleIN type. The setting changes only the
                                // time given to a new row.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                    // Example: a punch at 08:47 in an 08:30–09:30 window with
                                    // update set. The movement is rewritten at 08:47, not at the
                                    // 09:00 entry hour, even though fixed hours are on.
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    // The snapped time is used both as the stored time and in the
                                    // description. A later reader of the row cannot tell from the
                                    // row itself what the real punch time was.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                    // Example: entry hour 09:00, entry window 08:30–09:30. A punch
                                    // at 08:47 is added as 09:00, and the description shows 09:00,
                                    // not 08:47.
                                    AddMovement(
                                        schedule.EntryHourDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            else
                            {
                                // Without fixed hours, both paths keep the punch time. An 08:47
                                // entry in an 08:30–09:30 window is stored as 08:47, and the punch
                                // at 09:30 itself is still a scheduleIN here, because both ends of
                                // the window are inclusive.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    // The description uses movementDate, so it always matches the
                                    // stored time on this path.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            // This single return covers all four calls in the entry-window case.
                            // employeeForgotToClockOut is never read for an entry.
                            return true;
                        }
                        else if (movementDate > schedule.StopEntryHourDate && movementDate < schedule.StartExitHourDate)
                        {
                            // In the gap between the windows, a first entry counts as a late
                            // scheduleIN at the punch time. Fixed hours do not snap it here, so a
                            // 10:15 entry against a 09:00 entry hour is stored as 10:15.
                            if (update)
                            {
                                // The gap test uses strict comparisons on both sides. A punch
                                // exactly at StopEntryHourDate belongs to the entry window, and
                                // one exactly at StartExitHourDate belongs to the exit window.
                                // Only times strictly between the two reach this branch.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                UpdateMovement(
                                    movementDate,
                                    idEmployees,
                                    "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                    schedule,
                                    reasonDto
                                );
                            }
                            else
                            {
                                // Example with an entry window of 08:30–09:30: a first entry at
                                // 09:31 is added as scheduleIN at 09:31. Unlike an entry at 09:30,
                                // it can never be snapped to the entry hour.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                AddMovement(
                                    movementDate,
                                    idEmployees,
                                    nameEmployee,
                                    schedule.IdSchedules.ToString(),
                                    "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                    idDevice,
                                    string.Empty,
                                    "Employee -" + nameEmployee + " schedule IN on date: " + movementDate.ToString(),
                                    workCode,
                                    tnaEvent,
                                    reasonDto,
                                    ""
                                );
                            }
                            // A late first entry is accepted without any refusal or log entry
                            // beyond the debug line.
                            return true;
                        }
                        else if (schedule.StartExitHourDate <= movementDate && movementDate <= schedule.StopExitHourDate)
                        {
                            // An entry in the exit window with no earlier movement starts extra
                            // hours, through the same typology switch as an early entry.
                            if (update)
                            {
                                // Example with an exit window of 17:00–18:00: a first entry at
                                // 17:20 with update set is rewritten as extraHoursIN efbee471 when
                                // the switch is off, and as scheduleIN 47dbbf47 when it is on.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    UpdateMovement(
                                       movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "efbee471-0088-4938-b963-2d3ef7b63a55",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // The add side uses the same two types as the update side above,
                                // and both descriptions read ExtraHours IN.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "efbee471-0088-4938-b963-2d3ef7b63a55",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }

                            // The exit-window case returns true whichever type was written.
                            return true;
                        }
                        else if (movementDate > schedule.StopExitHourDate)
                        {
                            // An entry after the exit window also starts extra hours; the outcome
                            // is the same as in the exit-window case.
                            if (update)
                            {
                                // Example with an exit window closing at 18:00: an entry at 19:10
                                // with nothing before it gets the same type an entry at 17:20
                                // would get. The exit-window and after-exit cases differ only in
                                // which comparison matched.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    UpdateMovement(
                                       movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "efbee471-0088-4938-b963-2d3ef7b63a55",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // This branch is the last window test for an entry. The tests
                                // above it cover every other time, so no first entry on a
                                // scheduled, non-exempt day leaves this if-chain without a call.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "efbee471-0088-4938-b963-2d3ef7b63a55",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            // Together with the five earlier tests, this return closes every time
                            // an entry can have. A first entry with attState 0 or 2 on a scheduled
                            // working day therefore always writes something.
                            return true;
                        }
                    }
                    else if (attState == 1 || attState == 3) // Saída
                    {
                        // Under Isento, every exit with no earlier movement is a scheduleOUT at
                        // the punch time. Windows and the fixed-hours and typology settings play
                        // no part.
                        if (schedule.Isento)
                        {
                            // Under Isento, a first exit is filed as a normal scheduleOUT even
                            // though no entry precedes it. No extra-hours type is ever chosen on
                            // this path.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                UpdateMovement(
                                    movementDate,
                                    idEmployees,
                                    "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                    schedule,
                                    reasonDto
                                );
                            }
                            else
                            {
                                // Example: an exempt employee with no earlier movement punches out
                                // at 14:05. A new scheduleOUT row is added at 14:05.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                AddMovement(
                                    movementDate,
                                    idEmployees,
                                    nameEmployee,
                                    schedule.IdSchedules.ToString(),
                                    "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                    idDevice,
                                    string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                    workCode,
                                    tnaEvent,
                                    reasonDto,
                                    ""
                                );
                            }
                            // The Isento exit path returns here before any window comparison is
                            // made.
                            return true;
                        }
                        else if (movementDate < schedule.StartEntryHourDate)
                        {
                            // An exit before the entry window with nothing to close becomes
                            // extraHoursOUT 537680e4, or scheduleOUT 15fdeb65 under the typology
                            // switch.
                            if (update)
                            {
                                // Example with a window opening at 08:30: an exit at 06:10 with
                                // nothing before it is rewritten as extraHoursOUT 537680e4 with
                                // the switch off, and as scheduleOUT 15fdeb65 with it on.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "537680e4-965b-4464-a75d-9571fca36bb5",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // The add side picks the same type as the update side above, and
                                // its descriptions read Extra Hours OUT in both cases.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "537680e4-965b-4464-a75d-9571fca36bb5",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            // A first exit before the entry window always returns true. It never
                            // consults employeeForgotToClockOut, which only the gap case reads.
                            return true;
                        }
                        else if (schedule.StartEntryHourDate <= movementDate && movementDate <= schedule.StopEntryHourDate)
                        {
                            // An exit inside the entry window with no earlier movement is also
                            // filed as an extra-hours exit through the typology switch, never as a
                            // breakOUT.
                            if (update)
                            {
                                // Example with an entry window of 08:30–09:30: an exit at 09:00
                                // with nothing before it is filed as extraHoursOUT with the switch
                                // off. Fixed hours are not read here, so the punch is not refused
                                // either.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "537680e4-965b-4464-a75d-9571fca36bb5",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // In this window the add descriptions read Schedule OUT, even when
                                // the stored type is extraHoursOUT.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "537680e4-965b-4464-a75d-9571fca36bb5",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            // An exit in the entry window with no earlier movement returns true
                            // whatever the switch settings are.
                            return true;
                        }
                        else if (movementDate > schedule.StopEntryHourDate && movementDate < schedule.StartExitHourDate)
                        {
                            if (update)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                // An exit between the entry and exit windows with no earlier
                                // movement can mean two things. If the query found nothing up to
                                // schedule.EndOfDay, the exit ends the working day and is filed as
                                // scheduleOUT 15fdeb65. If later rows exist, it is a breakOUT
                                // 0570cc01. Example with windows 08:30–09:30 and 17:00–18:00: a
                                // 12:30 exit with a 13:30 entry already on file becomes a
                                // breakOUT, and the same 12:30 exit alone on the day becomes a
                                // scheduleOUT.
                                if (employeeForgotToClockOut)
                                {
                                    // The debug label just above reads breakOUT on this path too,
                                    // because it is written before employeeForgotToClockOut is
                                    // read. The stored type here is scheduleOUT.
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    // This type is chosen whenever the query found rows after the
                                    // punch, or returned null, as the earlier note on
                                    // employeeForgotToClockOut explains.
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // The add side repeats the same split on employeeForgotToClockOut,
                                // so an update and a new row for the same punch get the same type.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                // A new row follows the same split as the update above: no later
                                // movement up to schedule.EndOfDay gives scheduleOUT 15fdeb65,
                                // otherwise breakOUT 0570cc01. The description reads Break OUT
                                // either way.
                                if (employeeForgotToClockOut)
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }

                            // Both the scheduleOUT and the breakOUT outcome of the gap case end
                            // here with true.
                            return true;
                        }
                        else if (schedule.StartExitHourDate <= movementDate && movementDate <= schedule.StopExitHourDate)
                        {
                            // Inside the exit window with no earlier movement, the exit is a
                            // scheduleOUT. Under fixed hours a new row is stored at
                            // schedule.ExitHourDate; an update always passes movementDate.
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // Fixed hours change only the add path in this window. The update
                                // branch below passes movementDate, so a 17:52 punch that is
                                // rewritten stays at 17:52.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    // The update call does not receive ExitHourDate. The stored
                                    // time on an update therefore depends only on movementDate and
                                    // on what UpdateMovement does with it.
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    // Example: exit hour 17:30, exit window 17:00–18:00. An exit
                                    // at 17:52 is added as 17:30, so the 22 minutes past the exit
                                    // hour do not appear in this row.
                                    AddMovement(
                                        schedule.ExitHourDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            else
                            {
                                // Without fixed hours, a 17:52 exit is stored at 17:52 on both the
                                // add and the update path. An exit at exactly 18:00 in a
                                // 17:00–18:00 window still lands here, because the window end is
                                // inclusive.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    ); // grava com timestamp da hora da marcação
                                }
                                else
                                {
                                    // The description and the stored time both use the punch time
                                    // on this path.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }

                            }
                            // Every scheduleOUT outcome in the exit window returns here, with or
                            // without fixed hours.
                            return true;
                        }
                        else if (movementDate > schedule.StopExitHourDate)
                        {
                            // An exit after the exit window with no earlier movement is an
                            // extra-hours exit through the typology switch. It is not snapped to
                            // ExitHourDate.
                            if (update)
                            {
                                // Example with an exit window ending at 18:00: an exit at 19:05
                                // with nothing before it becomes extraHoursOUT with the switch
                                // off, stored at 19:05.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "537680e4-965b-4464-a75d-9571fca36bb5",
                                        schedule,
                                        reasonDto
                                    );
                                }
                            }
                            else
                            {
                                // The add side of the after-exit case mirrors the update side
                                // above, choosing the same type through the same switch.
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                else
                                {
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "537680e4-965b-4464-a75d-9571fca36bb5",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                            }
                            // This is the last window test for a first exit. Together with the
                            // tests above it, it covers every time, so every first exit with
                            // attState 1 or 3 on a scheduled day writes something.
                            return true;
                        }
                    }
                }
                else
                {
                    // From here on, row 0 of lastMovement decides the outcome together with the
                    // window. For an attState outside 0–3, both reads below still run before the
                    // attState tests fail. The punch then leaves the scheduled block and ends at
                    // the ERROR FINDING log further down.
                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "employee has moviments");
                    // Only row 0 of lastMovement is read, so the caller must put the movement this
                    // punch pairs with in that row. A missing movimentType column throws here,
                    // unlike the guarded read in the unscheduled part below. A DBNull type becomes
                    // an empty string through ToString. That string matches none of the six known
                    // types and ends in an UNABLE TO IDENTIFY log with false.
                    string movimentType = lastMovement.Rows[0]["movimentType"].ToString();
                    // The date is converted before any branch runs, so every row reaching this
                    // point needs a convertible date. This holds even for Isento punches, which
                    // never use lastMovementDate. Convert.ToDateTime throws InvalidCastException
                    // on DBNull, and a string cell is parsed with the current culture.
                    DateTime lastMovementDate = Convert.ToDateTime(lastMovement.Rows[0]["date"]);

                    // The six known types form two groups. The entry group is scheduleIN 47dbbf47,
                    // breakIN e1129b5a and extraHoursIN efbee471. The exit group is scheduleOUT
                    // 15fdeb65, breakOUT 0570cc01 and extraHoursOUT 537680e4. Each window below
                    // splits these groups differently, and any string outside the six is treated
                    // as unidentifiable.
                    if (attState == 0 || attState == 2) // Entrada
                    {
                        // Under Isento, the windows and lastMovementDate are ignored. After any of
                        // the six known last types an entry becomes scheduleIN at the punch time,
                        // even right after another scheduleIN. Only an empty or unknown last type
                        // stops it.
                        if (schedule.Isento)
                        {
                            // The four type tests under Isento all produce the same scheduleIN
                            // call. They only serve to separate the six known types from anything
                            // else.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce")
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    // Example: an exempt employee's last movement is a scheduleIN
                                    // at 08:00, and an entry arrives at 08:05 with update set. The
                                    // movement is rewritten as another scheduleIN at 08:05.
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                return true;
                            }
                            else if (movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // A breakIN before the entry is treated like a scheduleIN here.
                                // The new entry becomes scheduleIN, not another breakIN.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exempt employee's entry is still filed
                                // as scheduleIN. The typology switch is not read under Isento.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                return true;
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After any of the three exit types, an exempt employee's entry is
                                // a scheduleIN at the punch time.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE IN  on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // All four known-type branches under Isento return true here or
                                // just above. Only the final else returns false.
                                return true;
                            }
                            else
                            {
                                // An empty or unknown last type writes nothing. The log carries
                                // the type string and the employee id.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2109 . " + idEmployees, 1);
                                // This refusal comes from the stored data, not from the punch. The
                                // same entry would be accepted once row 0 carries one of the six
                                // known types.
                                return false;
                            }
                        }
                        else if (movementDate < schedule.StartEntryHourDate)
                        {
                            // Before the entry window, every known last type leads to the same
                            // extra-hours entry; the three groups below differ only in the types
                            // they accept. Example: an entry at 06:00 after yesterday's
                            // scheduleOUT is extraHoursIN, or scheduleIN under the typology
                            // switch.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Example: a scheduleIN at 08:40 yesterday and an entry today at
                                // 07:50, before an 08:30 window. The entry is filed as
                                // extraHoursIN, or as scheduleIN with the switch on, and
                                // lastMovementDate plays no part.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    // The add side of this group uses the same typology switch as
                                    // the update side above.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an entry before the entry window is filed
                                // as another extra-hours entry. The earlier one is not closed
                                // first.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                           movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    // The add path here mirrors the update path above, with the
                                    // same two types.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                return true;
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After any exit type, an early entry starts extra hours in the
                                // same way as after an entry.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    // The add side for the exit group uses the same two types as
                                    // its update side.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }

                                // All three known groups before the entry window end in true. Only
                                // an unknown type reaches the else branch below.
                                return true;
                            }
                            else
                            {
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2379 . " + idEmployees, 1);
                                // An unknown last type before the entry window writes nothing and
                                // is logged with the type string and employee id.
                                return false;
                            }
                        }
                        else if (schedule.StartEntryHourDate <= movementDate && movementDate <= schedule.StopEntryHourDate)
                        {
                            // After a scheduleIN or breakIN, an entry in the entry window is
                            // either a return from break or the first entry of the day, depending
                            // on when that movement happened.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // For this punch to count as a return from break, both movements
                                // must lie inside the same entry window. Example with an entry
                                // window of 08:30–09:30: a scheduleIN at 08:40 followed by an
                                // entry at 09:10 is filed as breakIN e1129b5a. If the previous
                                // entry was on an earlier day, it fails the test and this punch
                                // becomes the day's scheduleIN in the else branch.
                                if (schedule.StartEntryHourDate <= lastMovementDate && lastMovementDate <= schedule.StopEntryHourDate) // BreakIn
                                {
                                    // A second entry inside the entry window is accepted only when
                                    // entry/exit hours are not fixed. With
                                    // ScheduleEntryAndExitHourFixed set, the else branch writes
                                    // nothing, logs with level -1 and returns false.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        // Example with an entry window of 08:30–09:30 and fixed
                                        // hours off: a scheduleIN at 08:31 and an entry at 09:30
                                        // are both inside the window, since both ends are
                                        // inclusive, so the entry is filed as breakIN at 09:30.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            // A breakIN added here keeps the punch time. No
                                            // snapping applies, because this branch only runs when
                                            // fixed hours are off.
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Break IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        // The breakIN case returns true after either call.
                                        return true;
                                    }
                                    else
                                    {
                                        // Level -1 is passed to AddLogInformation here, while the
                                        // unknown-type logs pass 1. What each level means is
                                        // decided inside AddLogInformation.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                                else  //Entrada
                                {
                                    // The previous entry lies outside the entry window, so this is
                                    // the day's first entry. Under fixed hours a new row is stored
                                    // at EntryHourDate; an update keeps movementDate.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                    {
                                        // Example: a scheduleIN yesterday at 08:40 lies before
                                        // today's window, so an entry today at 09:10 under fixed
                                        // hours is added as scheduleIN at EntryHourDate, for
                                        // instance 09:00.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            AddMovement(
                                                schedule.EntryHourDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }

                                    }
                                    else
                                    {
                                        // Without fixed hours, the day's first entry keeps the
                                        // punch time on both paths.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // This return covers both the fixed and the unfixed scheduleIN
                                    // outcome after an earlier entry outside the window.
                                    return true;
                                }
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an entry in the entry window starts the
                                // scheduled day as scheduleIN and does not close the extra-hours
                                // entry first. Under fixed hours a new row is snapped to
                                // EntryHourDate.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // After an extraHoursIN, the update path passes movementDate
                                    // even under fixed hours, just like every other update in this
                                    // method.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        // Example: extraHoursIN at 07:00, then an entry at 08:50
                                        // with fixed hours and an 09:00 entry hour. A new
                                        // scheduleIN row is added at 09:00, so the row comes after
                                        // the punch time.
                                        AddMovement(
                                            schedule.EntryHourDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }


                                }
                                else
                                {
                                    // Without fixed hours, the scheduleIN after an extraHoursIN
                                    // keeps the punch time.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // Every outcome after an extraHoursIN in the entry window returns
                                // true. No refusal exists on this path.
                                return true;
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After a scheduleOUT or extraHoursOUT, an entry in the entry
                                // window is the day's scheduleIN, snapped on add under fixed
                                // hours. breakOUT is handled in its own branch below because it
                                // may lead to a breakIN.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // After an exit, the window position of lastMovementDate is
                                    // not tested. An exit earlier in the same window and an exit
                                    // on the previous day lead to the same scheduleIN.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        // Example: scheduleOUT at 17:30 the previous day and an
                                        // entry today at 08:35 with fixed hours and a 09:00 entry
                                        // hour. A new row is added at 09:00.
                                        AddMovement(
                                            schedule.EntryHourDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }


                                }
                                else
                                {
                                    // Without fixed hours, the punch time is kept on both paths.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // Both settings end in true for the exit group in the entry
                                // window.
                                return true;
                            }
                            else if (movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                            {
                                // After a breakOUT, an entry in the entry window uses the same
                                // test as after an entry. If that breakOUT also lies inside the
                                // entry window, the punch is a breakIN, refused under fixed hours.
                                // Otherwise it is the day's scheduleIN. Example: a breakOUT at
                                // 08:50 and an entry at 09:05 in an 08:30–09:30 window give
                                // breakIN.
                                if (schedule.StartEntryHourDate <= lastMovementDate && lastMovementDate <= schedule.StopEntryHourDate) // BreakIn
                                {
                                    // Fixed hours refuse a return from break inside the entry
                                    // window, just as they refuse a second entry there.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        // When fixed hours are off, a breakOUT inside the entry
                                        // window followed by an entry inside the same window gives
                                        // breakIN at the punch time.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                            // The row added here has the breakIN type e1129b5a
                                            // while its description reads Schedule IN, so the type
                                            // argument is what marks it as a return from break.
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // This refusal log is identical to the one used after a
                                        // second entry in the entry window, so the log alone does
                                        // not show which last type caused it.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                                else //Entrada
                                {
                                    // A breakOUT from outside the entry window makes this the
                                    // day's scheduleIN. Whether a new row is snapped to
                                    // EntryHourDate follows the fixed-hours setting.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                    {
                                        // Under fixed hours, a breakOUT from outside the window
                                        // leads to a scheduleIN whose new row is stored at
                                        // EntryHourDate, while an update keeps the punch time.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            AddMovement(
                                                schedule.EntryHourDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    else
                                    {
                                        // Without fixed hours, the scheduleIN keeps the punch time
                                        // on both paths.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // This return closes the scheduleIN outcome after a breakOUT
                                    // from outside the entry window.
                                    return true;
                                }
                            }
                            else
                            {
                                // An empty or unknown last type in the entry window ends here with
                                // a level 1 log and false.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2247 . " + idEmployees, 1);
                                return false;
                            }
                        }
                        else if (movementDate > schedule.StopEntryHourDate && movementDate < schedule.StartExitHourDate)
                        {
                            // Only the lower bound of the entry window is compared in this group,
                            // so a previous entry at any later time on the day, even one in the
                            // gap, counts.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Unlike in the entry window, only the lower bound is checked
                                // here, and fixed hours cause no refusal. Any previous entry at or
                                // after StartEntryHourDate turns this entry into a breakIN.
                                // Example with windows 08:30–09:30 and 17:00–18:00: a scheduleIN
                                // at 08:45 followed by an entry at 13:00 becomes breakIN e1129b5a.
                                // A previous entry before StartEntryHourDate, such as one from an
                                // earlier day, leads to the scheduleIN in the else branch.
                                if (schedule.StartEntryHourDate <= lastMovementDate) // BreakIn
                                {
                                    // Example with a window opening at 08:30: a breakIN at 12:00
                                    // and another entry at 13:15 give another breakIN at 13:15,
                                    // because 12:00 is after 08:30.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Break IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    return true;
                                }
                                else  //Entrada
                                {
                                    // The previous entry came before StartEntryHourDate, so this
                                    // is the day's scheduleIN. Only the add path under fixed hours
                                    // stores EntryHourDate instead of the punch time.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                    {
                                        // Example: a scheduleIN yesterday at 20:00 lies before
                                        // today's 08:30 window opening. An entry today at 10:15
                                        // under fixed hours is added as scheduleIN at
                                        // EntryHourDate, say 09:00, although the punch came after
                                        // the window closed.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            AddMovement(
                                                schedule.EntryHourDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }

                                    }
                                    else
                                    {
                                        // Without fixed hours, the late scheduleIN keeps the punch
                                        // time.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // Both the breakIN and the scheduleIN outcome of this group
                                    // return true.
                                    return true;
                                }
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After a scheduleOUT or extraHoursOUT, an entry in the gap is
                                // scheduleIN at the punch time. The fixed-hours setting is not
                                // read in this case.
                                if (update)
                                {
                                    // Example: scheduleOUT at 12:00, then an entry at 13:00. The
                                    // entry is filed as scheduleIN at 13:00, not as breakIN,
                                    // because only a breakOUT leads to a breakIN in the gap.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // An entry in the gap after a scheduleOUT or extraHoursOUT always
                                // returns true.
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an entry in the gap is scheduleIN. Under
                                // fixed hours a new row is stored at EntryHourDate even though the
                                // punch is past the entry window. Example: entry hour 09:00,
                                // window closing 09:30, punch at 10:00, stored as 09:00.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                        // The update path after an extraHoursIN in the gap still
                                        // passes movementDate. Only the add path below snaps.
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(
                                            schedule.EntryHourDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.EntryHourDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }


                                }
                                else
                                {
                                    // Without fixed hours, the scheduleIN after an extraHoursIN
                                    // keeps the punch time.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }

                                }

                                // Every outcome after an extraHoursIN in the gap returns true.
                                return true;
                            }
                            else if (movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                            {
                                // After a breakOUT, an entry in the gap is a return from break if
                                // that breakOUT was at or after StartEntryHourDate. Example: with
                                // the entry window opening at 08:30, a breakOUT at 12:30 and an
                                // entry at 13:30 give breakIN e1129b5a. A breakOUT from an earlier
                                // day gives scheduleIN at the punch time, not snapped to
                                // EntryHourDate even with fixed hours.
                                if (schedule.StartEntryHourDate <= lastMovementDate) // BreakIn
                                {
                                    // Only the lower bound is checked here, so a breakOUT at any
                                    // time from StartEntryHourDate onward on the day, including
                                    // one in the gap, makes this a breakIN.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakIN");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "e1129b5a-e175-4e50-8a4c-01a4f89d5a53",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Break IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    return true;
                                }
                                else //Entrada
                                {
                                    // Example: a breakOUT yesterday at 17:10 lies before today's
                                    // window opening, so an entry at 13:30 today becomes
                                    // scheduleIN at 13:30 on both paths.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleIN");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    return true;
                                }
                            }
                            else
                            {
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2308 . " + idEmployees, 1);
                                // An unknown last type in the gap ends with a level 1 log and
                                // false, and nothing is written.
                                return false;
                            }
                        }
                        else if (schedule.StartExitHourDate <= movementDate && movementDate <= schedule.StopExitHourDate)
                        {
                            // After an entry or breakIN, an entry in the exit window starts extra
                            // hours in both inner branches, and the typology switch decides
                            // between extraHoursIN and scheduleIN. Only the add path with a
                            // previous entry at or after StartEntryHourDate also logs that the
                            // clock-out was missed.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // The two branches under this test write the same types. The test
                                // only decides whether the add path also writes the
                                // forgot-clock-out log.
                                if (schedule.StartEntryHourDate <= lastMovementDate)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        // Example: a scheduleIN at 08:45 and an entry at 17:20 in
                                        // a 17:00–18:00 window, with the switch off. A new
                                        // extraHoursIN row is added at 17:20, and then the
                                        // forgot-clock-out log is written.
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        // This log is written after the new row. Updating the same
                                        // punch does not write it.
                                        AddLogInformation("Employee forgot clock OUT SCHEDULE EMPLOYEE-" + idEmployees, 1);
                                    }
                                    // Returned after the update, or after the add and its extra
                                    // log.
                                    return true;
                                }
                                else
                                {
                                    // A previous entry before StartEntryHourDate, for instance
                                    // from an earlier day, reaches this branch. The same types are
                                    // written as in the branch above, but no forgot-clock-out log.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // Both outcomes of the entry group in the exit window return
                                    // true.
                                    return true;
                                }

                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an exit, the outcome of an entry in the exit window
                                // depends on where that exit lay. If it was also inside the exit
                                // window, without fixed hours the entry starts extra hours;
                                // with fixed hours nothing is written and false is returned. An
                                // earlier exit outside the window, such as a breakOUT at noon,
                                // leads to an extra-hours entry under either setting.
                                if (schedule.StartExitHourDate <= lastMovementDate && lastMovementDate <= schedule.StopExitHourDate)
                                {
                                    // Example with an exit window of 17:00–18:00 and fixed hours
                                    // off: a scheduleOUT at 17:05 and an entry at 17:40 give
                                    // extraHoursIN at 17:40 with the switch off.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                            {
                                                UpdateMovement(
                                                    movementDate,
                                                    idEmployees,
                                                    "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                    schedule,
                                                    reasonDto
                                                );
                                            }
                                            else
                                            {
                                                UpdateMovement(
                                                    movementDate,
                                                    idEmployees,
                                                    "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                    schedule,
                                                    reasonDto
                                                );
                                            }
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                            {
                                                AddMovement(
                                                    movementDate,
                                                    idEmployees,
                                                    nameEmployee,
                                                    schedule.IdSchedules.ToString(),
                                                    "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                    idDevice,
                                                    string.Empty,
                                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                    workCode,
                                                    tnaEvent,
                                                    reasonDto,
                                                    ""
                                                );
                                            }
                                            else
                                            {
                                                AddMovement(
                                                    movementDate,
                                                    idEmployees,
                                                    nameEmployee,
                                                    schedule.IdSchedules.ToString(),
                                                    "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                    idDevice,
                                                    string.Empty,
                                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                    workCode,
                                                    tnaEvent,
                                                    reasonDto,
                                                    ""
                                                );
                                            }
                                        }
                                        // The accepted extra-hours entry after an exit in the same
                                        // exit window returns true here.
                                        return true;
                                    }
                                    else
                                    {
                                        // Under fixed hours, an entry after an exit that lay in
                                        // the same exit window is dropped. No row is written or
                                        // updated.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // The previous exit lay outside the exit window, so the new
                                    // entry starts extra hours whatever the fixed-hours setting.
                                    if (update)
                                    {
                                        // Example: a scheduleOUT yesterday at 17:30 lies before
                                        // today's StartExitHourDate, so an entry today at 17:10
                                        // reaches this branch and is filed through the typology
                                        // switch, with fixed hours on or off.
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // This branch returns true whatever the fixed-hours setting
                                    // is.
                                    return true;
                                }
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an entry in the exit window files another
                                // extra-hours entry through the typology switch. Whether the
                                // previous one lay in the exit window does not change the type
                                // written.
                                if (schedule.StartExitHourDate <= lastMovementDate && lastMovementDate <= schedule.StopExitHourDate)
                                {
                                    // Both branches under the exit-window test on lastMovementDate
                                    // make identical calls, so the date of the previous
                                    // extraHoursIN does not change the result.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }

                                    // Returned after the extra-hours entry that follows an
                                    // extraHoursIN in the exit window.
                                    return true;
                                }
                                else
                                {
                                    // A previous extraHoursIN outside the exit window leads to the
                                    // same calls as one inside it.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // Both branches of the extraHoursIN group in the exit window
                                    // return true.
                                    return true;
                                }
                            }
                            else
                            {
                                // An unknown last type in the exit window writes nothing and
                                // returns false after a level 1 log.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2369 . " + idEmployees, 1);
                                return false;
                            }
                        }
                        else if (movementDate > schedule.StopExitHourDate)
                        {
                            // After the exit window, every known last type gives an extra-hours
                            // entry through the typology switch. An unknown type leaves this
                            // branch without returning and reaches the log that follows.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Both branches under this lower-bound test make the same calls.
                                // Unlike the exit-window case, neither writes the forgot-clock-out
                                // log.
                                if (schedule.StartEntryHourDate <= lastMovementDate)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // Returned after an extra-hours entry that follows a recent
                                    // scheduleIN or breakIN past the exit window.
                                    return true;
                                }
                                else
                                {
                                    // A previous entry before StartEntryHourDate reaches this
                                    // branch and gets the same types as the branch above.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // Every outcome of the entry group past the exit window
                                    // returns true.
                                    return true;
                                }

                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an exit, an entry past the exit window starts extra hours
                                // through the typology switch.
                                if (update)
                                {
                                    // Example: a scheduleOUT at 17:30 and an entry at 19:00 past
                                    // an 18:00 window close give extraHoursIN at 19:00 with the
                                    // switch off.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // An entry after an exit past the exit window always returns true.
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // Example: an extraHoursIN at 18:30 and another entry at 19:00
                                // past an 18:00 window close give a second extraHoursIN at 19:00
                                // with the switch off. The first one is not closed.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // The last known-type branch for an entry returns here. An unknown
                                // type skips it and reaches the log below.
                                return true;
                            }
                        }
                        // Reached only from the after-exit window when the last type is none of
                        // the six known GUIDs, since every other entry branch returns on its own.
                        // Nothing is written.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2402 . " + idEmployees, 1);
                        // Returned only for an unknown type past the exit window. Every other
                        // entry path has returned earlier.
                        return false;
                    }
                    else if (attState == 1 || attState == 3) // Saída
                    {
                        // Under Isento, an exit after any of the six known last types is a
                        // scheduleOUT at the punch time. Windows and settings are not read.
                        if (schedule.Isento)
                        {
                            // After a scheduleIN under Isento, the same-date test below chooses
                            // between two branches that make identical calls, so the date does not
                            // change the result.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce")
                            {
                                // ToShortDateString formats with the current culture's short date
                                // pattern, so the comparison matches when both times fall on the
                                // same calendar day.
                                if (lastMovementDate.ToShortDateString() == movementDate.ToShortDateString())
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Returned for a scheduleOUT that closes a scheduleIN from the
                                    // same day.
                                    return true;
                                }
                                else
                                {
                                    // A scheduleIN from another day is closed in the same way, as
                                    // scheduleOUT at the punch time.
                                    if (update)
                                    {

                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Both date outcomes after a scheduleIN under Isento return
                                    // true.
                                    return true;
                                }
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                            {
                                // Another exit after a scheduleOUT or breakOUT is still filed as
                                // scheduleOUT, not as an extra-hours exit.
                                if (update)
                                {
                                    // Example: an exempt employee with a scheduleOUT at 12:00
                                    // punches out again at 12:10 with update set. The movement is
                                    // rewritten as scheduleOUT at 12:10.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // Exits that follow an exit under Isento return true.
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exempt employee's exit is scheduleOUT,
                                // not extraHoursOUT, because the typology switch is not read under
                                // Isento.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                return true;
                            }
                            else if (movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an extraHoursOUT, an exempt employee's exit is still
                                // scheduleOUT.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                return true;
                            }
                            else if (movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // After a breakIN, an exempt employee's exit is a scheduleOUT and
                                // never a breakOUT. Under Isento there is no break logic.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                return true;
                            }
                            else
                            {
                                // An empty or unknown last type writes nothing and returns false
                                // after the log.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2458 . " + idEmployees, 1);
                                // This refusal happens only when row 0 carries an empty or unknown
                                // type. Every known type is accepted under Isento.
                                return false;
                            }
                        }
                        else if (movementDate < schedule.StartEntryHourDate)
                        {
                            // Before the entry window, an exit after an open scheduleIN or breakIN
                            // closes it as scheduleOUT at the punch time, without the typology
                            // switch. This lets an open entry be closed before the day's entry
                            // window opens.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Example: a scheduleIN yesterday at 22:00 and an exit today at
                                // 06:00, before an 08:30 window. The exit is filed as scheduleOUT
                                // at 06:00, so the open entry is closed.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // Closing an open entry before the window always returns true.
                                return true;
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an exit, an exit before the entry window has no open
                                // scheduled entry to close. It is therefore an extra-hours exit
                                // through the typology switch.
                                if (update)
                                {
                                    // Example: a scheduleOUT yesterday at 17:30 and an exit today
                                    // at 07:00 before an 08:30 window give extraHoursOUT at 07:00
                                    // with the switch off.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    // The add side for the exit group before the window mirrors
                                    // the update side above.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // An exit after an exit before the entry window always returns
                                // true.
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exit before the entry window closes it
                                // as extraHoursOUT, or as scheduleOUT under the typology switch.
                                if (update)
                                {
                                    // Example: an extraHoursIN at 06:00 and an exit at 08:00
                                    // before an 08:30 window give extraHoursOUT at 08:00 with the
                                    // switch off, closing the extra hours.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    // The add path closes the extra hours with the same pair of
                                    // types as the update path.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // Closing an extraHoursIN before the window always returns true.
                                return true;
                            }
                            else
                            {
                                // An unknown last type before the entry window ends here with a
                                // level 1 log and false.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2948 . " + idEmployees, 1);
                                return false;
                            }

                        }
                        else if (schedule.StartEntryHourDate <= movementDate && movementDate <= schedule.StopEntryHourDate)
                        {
                            // After a scheduleIN, an exit in the entry window is a breakOUT
                            // 0570cc01, and the position of that scheduleIN does not change the
                            // outcome. With fixed hours both inner branches drop the punch with
                            // false, so such an exit is never stored under fixed hours.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce")
                            {
                                // Both branches of this window test make the same calls and the
                                // same refusal, so where the scheduleIN lay does not change the
                                // result.
                                if (schedule.StartEntryHourDate <= lastMovementDate && lastMovementDate <= schedule.StopEntryHourDate) // BreakOut com scheduleIN ou contrario
                                {
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        // Example with an entry window of 08:30–09:30 and fixed
                                        // hours off: a scheduleIN at 08:40 and an exit at 09:05
                                        // give breakOUT at 09:05.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // Under fixed hours, an exit in the entry window after a
                                        // scheduleIN is dropped with a level -1 log, and no row is
                                        // written.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // A scheduleIN from outside the window, for instance
                                    // yesterday's, meets the same fixed-hours test and the same
                                    // breakOUT outcome as one inside it.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // The refusal here uses the same message and level as the
                                        // branch above.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an exit, another exit inside the entry window is
                                // scheduleOUT at the punch time; the fixed-hours setting is not
                                // read.
                                if (update)
                                {
                                    // Example: a scheduleOUT at 08:35 and an exit at 09:00 in an
                                    // 08:30–09:30 window give a second scheduleOUT at 09:00, with
                                    // fixed hours on or off.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // An exit in the entry window after any exit type returns true.
                                return true;
                            }
                            else if (movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // After a breakIN, the rule is the same as after a scheduleIN.
                                // Without fixed hours the exit is a breakOUT at the punch time;
                                // with fixed hours it is dropped with false.
                                if (schedule.StartEntryHourDate <= lastMovementDate && lastMovementDate <= schedule.StopEntryHourDate) // BreakOut com scheduleIN ou contrario
                                {
                                    // After a breakIN, both branches of this window test make the
                                    // same calls, so the breakIN's position does not change the
                                    // outcome.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // Under fixed hours, an exit after a breakIN in the entry
                                        // window is dropped, just as after a scheduleIN.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // A breakIN from outside the window meets the same fixed-hours
                                    // test and the same breakOUT outcome.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // The refusal here repeats the message and level of the
                                        // branch above.
                                        AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                        return false;
                                    }
                                }
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exit in the entry window closes the
                                // extra hours through the typology switch.
                                if (update)
                                {
                                    // Example: an extraHoursIN at 07:30 and an exit at 08:40 in an
                                    // 08:30–09:30 window give extraHoursOUT at 08:40 with the
                                    // switch off.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // Closing an extraHoursIN inside the entry window always returns
                                // true.
                                return true;
                            }
                            else
                            {
                                // An unknown last type in this window returns false without the
                                // UNABLE TO IDENTIFY log that the other windows write, so nothing
                                // about the punch reaches the application log.
                                return false;
                            }

                        }
                        else if (movementDate > schedule.StopEntryHourDate && movementDate < schedule.StartExitHourDate)
                        {
                            // In the gap, every known last type yields a breakOUT at the punch
                            // time, including after an exit or an extraHoursIN. No fixed-hours
                            // refusal is made here, and employeeForgotToClockOut is not consulted.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Both sides of this lower-bound test write breakOUT, so a
                                // scheduleIN or breakIN from an earlier day still yields a
                                // breakOUT in the gap.
                                if (schedule.StartEntryHourDate <= lastMovementDate) // BreakOut com scheduleIN ou contrario
                                {
                                    if (update)
                                    {
                                        // Example with a gap of 09:30–17:00: a scheduleIN at 08:45
                                        // and an exit at 12:30 give breakOUT at 12:30.
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Returned after a breakOUT that follows a recent entry.
                                    return true;
                                }
                                else
                                {
                                    // A previous entry before StartEntryHourDate leads to the same
                                    // breakOUT as a recent one.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Both outcomes of the entry group in the gap return true.
                                    return true;
                                }

                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After a scheduleOUT or extraHoursOUT, a further exit in the gap
                                // is still filed as breakOUT.
                                if (update)
                                {
                                    // Example: a scheduleOUT at 12:00 and another exit at 12:15
                                    // give breakOUT at 12:15.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // An exit in the gap after a scheduleOUT or extraHoursOUT always
                                // returns true.
                                return true;
                            }
                            else if (movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                            {
                                // Both branches of this test write breakOUT, so a second breakOUT
                                // is recorded whether the first one lay on this day or an earlier
                                // one.
                                if (schedule.StartEntryHourDate <= lastMovementDate) // BreakOut com scheduleIN ou contrario
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Returned after a breakOUT that follows a recent breakOUT.
                                    return true;
                                }
                                else
                                {
                                    // A breakOUT from before StartEntryHourDate leads to the same
                                    // breakOUT call as the branch above.
                                    if (update)
                                    {

                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Both outcomes after a breakOUT in the gap return true.
                                    return true;
                                }
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exit in the gap is filed as breakOUT,
                                // not as extraHoursOUT.
                                if (update)
                                {
                                    // Example: an extraHoursIN at 07:00 and an exit at 11:00 in
                                    // the gap give breakOUT at 11:00, even with the typology
                                    // switch on.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "breakOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "0570cc01-35b1-4060-a64b-dc047fcb5276",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Break OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // An exit after an extraHoursIN in the gap always returns true.
                                return true;
                            }
                            else
                            {
                                // An unknown last type in the gap ends with a level 1 log and
                                // false.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2579 . " + idEmployees, 1);
                                return false;
                            }
                        }
                        else if (schedule.StartExitHourDate <= movementDate && movementDate <= schedule.StopExitHourDate)
                        {
                            // After a scheduleIN or breakIN, an exit in the exit window closes the
                            // day as scheduleOUT. The update path always passes the punch time.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Both branches of this lower-bound test handle fixed hours the
                                // same way, so a scheduleIN or breakIN from an earlier day also
                                // ends in scheduleOUT.
                                if (schedule.StartEntryHourDate <= lastMovementDate) // BreakOut com scheduleIN ou contrário
                                {
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                            // Example: exit hour 17:30, exit window 17:00–18:00, a
                                            // breakIN at 13:30 and an exit at 17:45 under fixed
                                            // hours. A new scheduleOUT row is added at 17:30.
                                            AddMovement(
                                                schedule.ExitHourDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    else
                                    {
                                        // Without fixed hours, the scheduleOUT keeps the punch
                                        // time on both paths.
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                    }
                                    // Returned after the scheduleOUT that follows a recent entry.
                                    return true;
                                }
                                else // ScheduleOut
                                {
                                    // A previous entry before StartEntryHourDate gets the same
                                    // fixed-hours handling as a recent one.
                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                    {
                                        if (update)
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                            AddMovement(
                                                schedule.ExitHourDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.ExitHourDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }

                                    }
                                    else if (update)
                                    {
                                        // This update branch runs only when fixed hours are off,
                                        // and it keeps the punch time.
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // Every outcome of the entry group in the exit window returns
                                    // true.
                                    return true;
                                }

                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a")
                            {
                                // After a scheduleOUT, an exit in the exit window is written as
                                // another scheduleOUT at the punch time, but only without fixed
                                // hours. With fixed hours the punch is dropped, a log is written
                                // and false is returned.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed == false)
                                {
                                    // Example with fixed hours off: a scheduleOUT at 17:10 and
                                    // another exit at 17:40 give a second scheduleOUT at 17:40.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        // The description passed here reads extraHours OUT, while
                                        // the stored type is scheduleOUT.
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    // The accepted repeated scheduleOUT returns true here.
                                    return true;
                                }
                                else
                                {
                                    // This refusal logs at level 1 rather than -1, and its message
                                    // does not include the employee id, unlike the other
                                    // fixed-hours refusals.
                                    AddLogInformation("Application Core (NewMoviment) - moviment ignored because parameter scheduleEntryAndExitHourFixed!!", 1);
                                    return false;
                                }
                            }
                            else if (movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an extraHoursOUT, an exit in the exit window has three
                                // outcomes. With fixed hours it becomes scheduleOUT, and a new row
                                // is stored at schedule.ExitHourDate. Without fixed hours, if that
                                // extraHoursOUT also lay in the exit window, the new exit
                                // continues the extra hours through the typology switch. Otherwise
                                // it is filed as scheduleOUT.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // Under fixed hours, an exit after an extraHoursOUT in the
                                    // exit window is accepted as scheduleOUT, although a repeated
                                    // exit after a scheduleOUT is refused.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        // Example: exit hour 17:30 and an exit at 17:50 after an
                                        // extraHoursOUT under fixed hours. A new scheduleOUT row
                                        // is added at 17:30.
                                        AddMovement(
                                            schedule.ExitHourDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " schedule OUT on date: " + schedule.ExitHourDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        ); // usa sched.ExitHour
                                    }
                                }
                                else if (schedule.StartExitHourDate <= lastMovementDate && lastMovementDate <= schedule.StopExitHourDate)
                                {
                                    // Example with fixed hours off: an extraHoursOUT at 17:10 and
                                    // an exit at 17:40 in a 17:00–18:00 window give extraHoursOUT
                                    // at 17:40 with the switch off.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                        else
                                        {
                                            UpdateMovement(
                                                movementDate,
                                                idEmployees,
                                                "537680e4-965b-4464-a75d-9571fca36bb5",
                                                schedule,
                                                reasonDto
                                            );
                                        }
                                    }
                                    else
                                    {
                                        // The add side here uses the same typology switch as the
                                        // update side above.
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }
                                        else
                                        {
                                            AddMovement(
                                                movementDate,
                                                idEmployees,
                                                nameEmployee,
                                                schedule.IdSchedules.ToString(),
                                                "537680e4-965b-4464-a75d-9571fca36bb5",
                                                idDevice,
                                                string.Empty,
                                                "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate.ToString(),
                                                workCode,
                                                tnaEvent,
                                                reasonDto,
                                                ""
                                            );
                                        }

                                    }
                                }
                                else
                                {
                                    // Example: an extraHoursOUT at 07:00, before the exit window,
                                    // and an exit at 17:20 give scheduleOUT at 17:20 with fixed
                                    // hours off.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " schedule OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // This return closes all three outcomes after an extraHoursOUT in
                                // the exit window.
                                return true;
                            }
                            else if (movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                            {
                                // After a breakOUT, an exit in the exit window is filed as
                                // scheduleOUT. Without fixed hours it keeps the punch time on both
                                // paths.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // Under fixed hours after a breakOUT, the update still passes
                                    // movementDate, and only a new row is snapped.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                        // Example: a breakOUT at 12:30 and an exit at 17:45 with
                                        // exit hour 17:30 under fixed hours. A new scheduleOUT row
                                        // is added at 17:30.
                                        AddMovement(
                                            schedule.ExitHourDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " schedule OUT on date: " + schedule.ExitHourDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }

                                }
                                else if (update)
                                {
                                    // Without fixed hours, an update after a breakOUT keeps the
                                    // punch time.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // Every outcome after a breakOUT in the exit window returns true.
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exit in the exit window ends the extra
                                // hours through the typology switch instead of being taken as the
                                // scheduled exit.
                                if (update)
                                {
                                    // Example: an extraHoursIN at 17:05 and an exit at 17:55 in a
                                    // 17:00–18:00 window give extraHoursOUT at 17:55 with the
                                    // switch off, and scheduleOUT with it on.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // Closing an extraHoursIN in the exit window always returns true.
                                return true;
                            }
                            else
                            {
                                // An unknown last type in the exit window ends with a level 1 log
                                // and false.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2678 . " + idEmployees, 1);
                                return false;
                            }

                        }
                        else if (movementDate > schedule.StopExitHourDate)
                        {
                            // After an open scheduleIN or breakIN, an exit past the exit window is
                            // still a single scheduleOUT at the punch time. The time beyond
                            // StopExitHourDate is not split off into a separate extra-hours row
                            // here.
                            if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                            {
                                // Example with an exit window ending at 18:00: a scheduleIN at
                                // 08:45 and an exit at 19:30 give one scheduleOUT at 19:30.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                                    UpdateMovement(
                                        movementDate,
                                        idEmployees,
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        schedule,
                                        reasonDto
                                    );
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                                    AddMovement(
                                        movementDate,
                                        idEmployees,
                                        nameEmployee,
                                        schedule.IdSchedules.ToString(),
                                        "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                        idDevice,
                                        string.Empty,
                                        "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate.ToString(),
                                        workCode,
                                        tnaEvent,
                                        reasonDto,
                                        ""
                                    );
                                }
                                // Closing an open entry past the exit window always returns true.
                                return true;
                            }
                            else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                                movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                                movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                            {
                                // After an exit, a further exit past the exit window is an
                                // extra-hours exit through the typology switch.
                                if (update)
                                {
                                    // Example: a scheduleOUT at 17:30 and another exit at 19:00
                                    // give extraHoursOUT at 19:00 with the switch off.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // An exit after an exit past the exit window always returns true.
                                return true;
                            }
                            else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                            {
                                // After an extraHoursIN, an exit past the exit window closes it
                                // through the typology switch.
                                if (update)
                                {
                                    // Example: an extraHoursIN at 18:30 and an exit at 20:00 past
                                    // an 18:00 window close give extraHoursOUT at 20:00 with the
                                    // switch off.
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                    else
                                    {
                                        UpdateMovement(
                                            movementDate,
                                            idEmployees,
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            schedule,
                                            reasonDto
                                        );
                                    }
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                    else
                                    {
                                        AddMovement(
                                            movementDate,
                                            idEmployees,
                                            nameEmployee,
                                            schedule.IdSchedules.ToString(),
                                            "537680e4-965b-4464-a75d-9571fca36bb5",
                                            idDevice,
                                            string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate.ToString(),
                                            workCode,
                                            tnaEvent,
                                            reasonDto,
                                            ""
                                        );
                                    }
                                }
                                // Closing an extraHoursIN past the exit window always returns
                                // true.
                                return true;
                            }
                            else
                            {
                                // An unknown last type past the exit window ends with a level 1
                                // log and false. This is the last exit branch of the scheduled
                                // block.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + movimentType + ") line 2707 . " + idEmployees, 1);
                                return false;
                            }
                        }
                    }
                }
            }

            // For attState 0 to 3, the scheduled block above returns on every path, because its
            // window tests between them match every possible time. Code here therefore handles
            // punches with no schedule, on vacation or on a holiday. An attState outside 0–3 also
            // drops through to here and ends in false. Entries and exits are stored as extra-hours
            // types, except that an exit after an open scheduleIN or breakIN is filed as
            // scheduleOUT. Neither the typology setting nor the fixed-hours setting is read here.
            if (lastMovement.Rows.Count == 0)
            {
                // With no earlier movement, attState 0 or 2 is always extraHoursIN efbee471 and
                // attState 1 or 3 always extraHoursOUT 537680e4. schedule.IdSchedules is still passed
                // to AddMovement, so a schedule object must exist here too.
                if (attState == 0 || attState == 2)
                {
                    // Example: a holiday with no earlier movement and an entry at 10:00 with
                    // update set. The movement is rewritten as extraHoursIN at 10:00.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                        UpdateMovement(
                            movementDate,
                            idEmployees,
                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                            schedule,
                            reasonDto
                        );
                    }
                    else
                    {
                        // Example: a vacation day with no earlier movement and an entry at 09:00.
                        // A new extraHoursIN row is added at 09:00.
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                        AddMovement(
                            movementDate,
                            idEmployees,
                            nameEmployee,
                            schedule.IdSchedules.ToString(),
                            "efbee471-0088-4938-b963-2d3ef7b63a55",
                            idDevice,
                            string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate.ToString(),
                            workCode,
                            tnaEvent,
                            reasonDto,
                            ""
                        );
                    }
                    // A first entry on an unscheduled day always returns true.
                    return true;
                }
                else if (attState == 1 || attState == 3)
                {
                    // Example: a holiday with no earlier movement and an exit at 15:00 with update
                    // set. The movement is rewritten as extraHoursOUT at 15:00, even though no
                    // entry precedes it.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                        UpdateMovement(
                            movementDate,
                            idEmployees,
                            "537680e4-965b-4464-a75d-9571fca36bb5",
                            schedule,
                            reasonDto
                        );
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                        AddMovement(
                            movementDate,
                            idEmployees,
                            nameEmployee,
                            schedule.IdSchedules.ToString(),
                            "537680e4-965b-4464-a75d-9571fca36bb5",
                            idDevice,
                            string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS OUT on date: " + movementDate.ToString(),
                            workCode,
                            tnaEvent,
                            reasonDto,
                            ""
                        );
                    }
                    // A first exit on an unscheduled day returns true. An attState outside 0–3
                    // skips both branches and reaches the end of the method instead.
                    return true;
                }
            }
            else
            {
                // "-1" is what remains if the read below fails, and it equals none of the type
                // strings compared afterwards.
                string movimentType = "-1";
                // The read is wrapped so that a failure leaves movimentType at "-1" instead of
                // throwing. That value matches no branch below, so the punch ends at the ERROR
                // FINDING MOVIMENT TYPE log with false. Rows[0] exists in this branch, so the
                // catch in practice covers a missing movimentType column.
                try { movimentType = lastMovement.Rows[0]["movimentType"].ToString(); } catch (Exception) { }
                // On an unscheduled day, every known last type turns an entry into extraHoursIN.
                // The typology switch is not applied.
                if (attState == 0 || attState == 2)
                {
                    // Only the type column is read on this path. The date column is never
                    // converted, so a row without a usable date is accepted here, while the
                    // scheduled path would throw on it. Example: a vacation day whose last
                    // movement is a scheduleIN; a new entry becomes extraHoursIN.
                    if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                        movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                    {
                        if (update)
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                            UpdateMovement(
                                movementDate,
                                idEmployees,
                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                schedule,
                                reasonDto
                            );
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                            AddMovement(
                                movementDate,
                                idEmployees,
                                nameEmployee,
                                schedule.IdSchedules.ToString(),
                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                idDevice,
                                string.Empty,
                                "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate.ToString(),
                                workCode,
                                tnaEvent,
                                reasonDto,
                                ""
                            );
                        }
                        // An entry after an open entry on an unscheduled day returns true without
                        // closing that entry first.
                        return true;
                    }
                    else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                    {
                        // After an extraHoursIN, another extraHoursIN is written; the earlier one
                        // is not closed.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                            UpdateMovement(
                                movementDate,
                                idEmployees,
                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                schedule,
                                reasonDto
                            );
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                            AddMovement(
                                movementDate,
                                idEmployees,
                                nameEmployee,
                                schedule.IdSchedules.ToString(),
                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                idDevice,
                                string.Empty,
                                "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate.ToString(),
                                workCode,
                                tnaEvent,
                                reasonDto,
                                ""
                            );
                        }
                        return true;
                    }
                    else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                        movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                        movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                    {
                        // After any exit type, an entry on an unscheduled day starts extra hours.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");

                            UpdateMovement(
                                movementDate,
                                idEmployees,
                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                schedule,
                                reasonDto
                            );
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursIN");
                            AddMovement(
                                movementDate,
                                idEmployees,
                                nameEmployee,
                                schedule.IdSchedules.ToString(),
                                "efbee471-0088-4938-b963-2d3ef7b63a55",
                                idDevice,
                                string.Empty,
                                "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate.ToString(),
                                workCode,
                                tnaEvent,
                                reasonDto,
                                ""
                            );
                        }
                        // An entry whose last type is unknown, or left at "-1" by a failed read,
                        // falls out of this chain to the ERROR FINDING log below.
                        return true;
                    }
                }
                else if (attState == 1 || attState == 3)
                {
                    // An exit after an open scheduleIN or breakIN is filed as scheduleOUT
                    // 15fdeb65, so it closes that entry even on a day without a schedule. After
                    // any exit, or after an extraHoursIN, the exit becomes extraHoursOUT 537680e4
                    // in the branches below.
                    if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                        movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                    {
                        // Example: a breakIN at 14:00 on a holiday and an exit at 18:00 give
                        // scheduleOUT at 18:00, not extraHoursOUT.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");

                            UpdateMovement(
                                movementDate,
                                idEmployees,
                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                schedule,
                                reasonDto
                            );
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "scheduleOUT");
                            AddMovement(
                                movementDate,
                                idEmployees,
                                nameEmployee,
                                schedule.IdSchedules.ToString(),
                                "15fdeb65-f005-4af2-bce3-b65007b2044a",
                                idDevice,
                                string.Empty,
                                "Employee -" + nameEmployee + " SCHEDULE OUT  on date: " + movementDate.ToString(),
                                workCode,
                                tnaEvent,
                                reasonDto,
                                ""
                            );
                        }
                        // Closing an open scheduleIN or breakIN on an unscheduled day returns
                        // true.
                        return true;
                    }
                    else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a" ||
                        movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276" ||
                        movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                    {
                        // After an exit, and after an extraHoursIN in the next branch, an exit on
                        // an unscheduled day is always extraHoursOUT.
                        if (update)
                        {
                            // Example: a breakOUT at 12:00 on a holiday and another exit at 12:30
                            // give extraHoursOUT at 12:30.
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                            UpdateMovement(
                                movementDate,
                                idEmployees,
                                "537680e4-965b-4464-a75d-9571fca36bb5",
                                schedule,
                                reasonDto
                            );
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                            AddMovement(
                                movementDate,
                                idEmployees,
                                nameEmployee,
                                schedule.IdSchedules.ToString(),
                                "537680e4-965b-4464-a75d-9571fca36bb5",
                                idDevice,
                                string.Empty,
                                "Employee -" + nameEmployee + " EXTRA HOURS OUT  on date: " + movementDate.ToString(),
                                workCode,
                                tnaEvent,
                                reasonDto,
                                ""
                            );
                        }
                        // An exit after an exit on an unscheduled day always returns true.
                        return true;
                    }
                    else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                    {
                        // Closing an extraHoursIN on an unscheduled day writes extraHoursOUT on
                        // both paths.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");

                            UpdateMovement(
                                movementDate,
                                idEmployees,
                                "537680e4-965b-4464-a75d-9571fca36bb5",
                                schedule,
                                reasonDto
                            );
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "extraHoursOUT");
                            AddMovement(
                                movementDate,
                                idEmployees,
                                nameEmployee,
                                schedule.IdSchedules.ToString(),
                                "537680e4-965b-4464-a75d-9571fca36bb5",
                                idDevice,
                                string.Empty,
                                "Employee -" + nameEmployee + " EXTRA HOURS OUT  on date: " + movementDate.ToString(),
                                workCode,
                                tnaEvent,
                                reasonDto,
                                ""
                            );
                        }
                        // This is the last known-type branch of the unscheduled block; it returns
                        // true.
                        return true;
                    }
                }

                // Reached for an unknown or unread last type, or for an attState outside 0–3. The
                // message carries both values.
                AddLogInformation("ERROR FINDING MOVIMENT TYPE... " + attState.ToString() + " OR LAST moviment type " + movimentType, 1);
                // The false return here means nothing was added or updated for this punch.
                return false;
            }

            // Reached only when lastMovement has no rows and attState is outside 0–3, since
            // every other path returns earlier. enrollNumber is used nowhere else in the method.
            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "New ProccessManualMovements end: idDevice: " + idDevice + "; enrollNumber: " + enrollNumber + "; date: " + movementDate);
            // This debug line records the device, enrollNumber and punch time just before the
            // punch is given up with false.
            return false;
        }
    }
}
