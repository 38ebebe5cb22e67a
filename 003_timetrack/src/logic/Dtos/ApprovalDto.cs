using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// The approval state of one request (a vacation, absence, movement...). It is keyed by the id
    /// of the request itself, so IdGeneral must be set before it is saved.
    /// </summary>
    [TableName("Approvals")]
    public class ApprovalDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdGeneral { get; set; } = Guid.Empty;
        public string TypeOfApproval { get; set; } = string.Empty;
        public bool Approved { get; set; } = false;
        /// <summary>
        /// Ids of the employees who already approved, separated by ';'.
        /// </summary>
        public string IdEmployeesWhoApproved { get; set; } = string.Empty;
        public int LevelOfApproval { get; set; } = 0;
        public int NumberOfApprovals { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
