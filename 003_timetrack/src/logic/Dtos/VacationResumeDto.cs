/*
 * Holds one employee's vacation balance for a year in the VacationsResume table. Available is
 * computed from the stored amounts, and IsNew is kept only in memory.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("VacationsResume")]
    public class VacationResumeDto
    {
        [Key]
        public Guid IdVacationsResume { get; set; } = Guid.NewGuid();

        public Guid IdEmployee { get; set; } = Guid.NewGuid();

        public String Code { get; set; } = string.Empty;

        public Int32 Year { get; set; } = 0;

        public float Total { get; set; } = 0;

        public float Used { get; set; } = 0;

        public float Older { get; set; } = 0;

        public String Notes { get; set; } = string.Empty;

        public Boolean OlderApproved { get; set; } = true;

        public Boolean OlderFixed { get; set; } = false;

        /// <summary>
        /// Computed on each read as Total plus carried-over Older minus Used, and never stored; for
        /// example 22 + 3 - 10 = 15. Nothing stops it from going below zero when Used is the larger
        /// amount.
        /// </summary>
        [NotMapped]
        public float Available { get => Total + Older - Used; }

        public Boolean ManualyClassified { get; set; } = false;

        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted

        [NotMapped]
        public Boolean IsNew { get; set; } = false;
    }
}
