/*
 * Absence record for one employee, tagged with the Absences table name. It holds a span from
 * StartDate to EndDate, day, hour and minute amounts, a reason id and approval flags. A new
 * instance is already filled in: it gets its own Guid key, ids and dates from Oids and
 * SharedUtils, empty strings, and both approval flags set to true.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("Absences")]
    public class AbsenceDto {

        public int NumberDays { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public bool SetBySoftware { get; set; }

        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// NotMapped keeps IsNew out of column mapping, so it exists only in memory.
        /// </summary>
        [NotMapped]
        public bool IsNew { get; set; }

        /// <summary>
        /// Guid.NewGuid runs for each constructed instance, so every new absence starts with a
        /// distinct key.
        /// </summary>
        [Key]
        public Guid IdAbsences { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Oids.idEmployee;
        public DateTime DateOfProccess { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
        public Guid Reason { get; set; } = Oids.idReasonsFault;
        public string Comments { get; set; } = string.Empty;
        public bool Approved { get; set; } = true;
        public string Justify { get; set; } = string.Empty;
        public Guid IdAbsencesImport { get; set; } = Guid.Empty;
        public bool ApprovedBySuperior { get; set; } = true;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
