/*
 * Pairs an absence with its reason and a justification count, and exposes their key fields as flat
 * properties. Each flat property reads and writes straight through to Absence or Reason, so both
 * must be assigned before any of them is used, or a NullReferenceException follows. The employee
 * display fields at the end are stored on this wrapper directly.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.utils.ViewModels;

namespace time.track.logic.Dtos {
    public class AbsenceWithReasonDto : IHasEmployeeDisplayInfo {
        public AbsenceDto Absence { get; set; }
        public ReasonDto Reason { get; set; }
        public int JustificationsCount { get; set; }

        /// <summary>
        /// Setting IdEmployee changes the wrapped AbsenceDto object itself, not a field of this
        /// wrapper.
        /// </summary>
        public Guid IdEmployee {
            get { return this.Absence.IdEmployees; }
            set { this.Absence.IdEmployees = value; }
        }

        public Guid IdAbsences {
            get { return this.Absence.IdAbsences; }
            set { this.Absence.IdAbsences = value; }
        }

        public DateTime StartDate {
            get { return this.Absence.StartDate; }
            set { this.Absence.StartDate = value; }
        }

        public DateTime EndDate {
            get { return this.Absence.EndDate; }
            set { this.Absence.EndDate = value; }
        }

        public int Hours {
            get { return this.Absence.Hours; }
            set { this.Absence.Hours = value; }
        }

        public int Minutes {
            get { return this.Absence.Minutes; }
            set { this.Absence.Minutes = value; }
        }

        /// <summary>
        /// This goes to the ReasonDto's IdReasons, not to Absence.Reason, which is a separate Guid
        /// on the absence; changing one leaves the other as it was.
        /// </summary>
        public Guid IdReasons {
            get { return this.Reason.IdReasons; }
            set { this.Reason.IdReasons = value; }
        }

        public string ReasonName {
            get { return this.Reason.Name; }
            set { this.Reason.Name = value; }
        }

        public int Number { get; set; }

        public string Name { get; set; } = string.Empty;

        public string PhotoUrl { get; set; } = string.Empty;

        public string DepartmentName { get; set; } = string.Empty;
    }
}
