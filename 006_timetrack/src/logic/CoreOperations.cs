using System;
using System.Collections;

namespace time.track.logic
{
    /// <summary>
    /// One timed step of a day's schedule for the statistics run: a window opening or closing,
    /// or an alarm at the entry or exit hour. OperationType holds an OperationType value as a
    /// number (0 for steps with no type).
    /// </summary>
    public class CoreOperations
    {
        public CoreOperations(DateTime operationTime, int operationType, int idCoreSchedule)
        {
            OperationTime = operationTime;
            OperationType = operationType;
            IdCoreSchedule = idCoreSchedule;
        }

        public DateTime OperationTime { get; set; }

        public int OperationType { get; set; }

        // Id of the CoreSchedules the step belongs to.
        public int IdCoreSchedule { get; set; }

        public bool Alarm { get; set; }

        // Ids of the employees the step checks (set on the close of the entry window).
        public ArrayList Employees { get; set; }
    }
}
