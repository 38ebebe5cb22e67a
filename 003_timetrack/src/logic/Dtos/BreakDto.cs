using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A break of a schedule. The hour fields keep only a time of day; the NotMapped members hold
    /// them placed on a concrete day and are filled when the break is used.
    /// </summary>
    [Serializable]
    [TableName("Breaks")]
    public class BreakDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdBreaks { get; set; } = Guid.NewGuid();
        public Guid IdSchedules { get; set; } = Guid.Empty;
        public Guid BreakType { get; set; } = Guid.Empty;

        public DateTime EntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartEntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StopEntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StopExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime Duration { get; set; } = SharedUtils.GetMinimunDate();

        public bool ProccessTimeAndMovs { get; set; } = false;
        public bool CountToRemoveLunchHour { get; set; } = false;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        [NotMapped]
        public DateTime EntryHourDate { get; set; }

        [NotMapped]
        public DateTime ExitHourDate { get; set; }

        [NotMapped]
        public DateTime StartEntryHourDate { get; set; }

        [NotMapped]
        public DateTime StopEntryHourDate { get; set; }

        [NotMapped]
        public DateTime StartExitHourDate { get; set; }

        [NotMapped]
        public DateTime StopExitHourDate { get; set; }

        /// <summary>
        /// The span between the placed entry and exit of the break.
        /// </summary>
        [NotMapped]
        public TimeSpan TsInterval { get; set; }

        /// <summary>
        /// The configured Duration as a TimeSpan.
        /// </summary>
        [NotMapped]
        public TimeSpan TsDuration { get; set; }
    }
}
