using System;
using System.Data;
using time.track.logic.Dtos;
using static time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Classifies and stores one clocking of an employee (with update, re-classifies the
        /// movement already stored at movementDate). A number that is no employee (empty
        /// idEmployees) may be a task code punched on a device, which is handed to
        /// CheckIfTaskAsEmployee. Task codes open or close tasks; codes 1 to 10 tell entry or exit
        /// themselves; any other clocking is classified from the last movement and the schedule,
        /// by the key pressed on the device (attState) with manualClassification, or by the time
        /// windows otherwise. A new clocking too close to its neighbours (TimeBetweenMovs) is
        /// ignored. verifyMode (how the device identified the employee) does not change the
        /// classification. Returns true when a movement was written.
        /// </summary>
        public bool NewMoviment(string idDevice, int attState, DateTime movementDate, int enrollNumber, int verifyMode, bool manualClassification,
            string workCode, bool update, int tnaEvent, string idEmployees, string nameEmployee)
        {
            try
            {
                if (string.IsNullOrEmpty(idEmployees))
                    return CheckIfTaskAsEmployee(enrollNumber.ToString(), movementDate);

                if (string.IsNullOrWhiteSpace(workCode))
                    workCode = "0";

                ScheduleDto schedule = GetScheduleFromMovementDate(Guid.Parse(idEmployees), movementDate);

                if (SharedUtils.IsWorkCodeMovement(workCode))
                    return ProcessTaskMovement(idEmployees, workCode, movementDate, idDevice, nameEmployee, schedule, tnaEvent, update);

                if (int.TryParse(workCode, out int code) && code >= 1 && code <= 10)
                    return ProcessTimeMovementsClassifiedWithWorkCode(enrollNumber.ToString(), workCode, update, movementDate, idEmployees, nameEmployee, schedule, idDevice, tnaEvent);

                // The most recent clocking before this one drives the classification.
                DataTable lastMovement = _logic.DbMethods.GetLastMovimentFromDateTime(1, idEmployees, movementDate);
                if (lastMovement == null)
                    return false;

                if (!update && IgnoreMinInterval(idEmployees, movementDate, lastMovement))
                    return false;

                bool isHoliday = VerifyHolidays(movementDate, idEmployees);
                bool isOnVacations = IsEmployeeOnVacations(idEmployees, movementDate, out _);

                bool written = manualClassification
                    ? ProccessManualMovements(schedule, isOnVacations, isHoliday, idEmployees, movementDate, lastMovement, update, nameEmployee,
                        idDevice, workCode, tnaEvent, attState, enrollNumber, null)
                    : ProccessAutomaticAnalyseMovements(schedule, isOnVacations, isHoliday, idEmployees, movementDate, lastMovement, update,
                        nameEmployee, idDevice, workCode, tnaEvent, null);

                // The automatic shift start and task close follow a written clocking.
                if (written)
                    CheckMovementsParameters(idEmployees, workCode, movementDate, idDevice, string.Empty, string.Empty, schedule, true);

                return written;
            }
            catch (Exception ex)
            {
                Log.Error((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "NewMoviment: device " + idDevice + ", number " + enrollNumber + ", date " + movementDate, ex);
                return false;
            }
        }
    }
}
