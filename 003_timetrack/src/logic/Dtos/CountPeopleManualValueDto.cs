/*
 * Holds entry and exit counts for one device, by IdDevices, on a given Date, in the
 * CountPeopleManualValues table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("CountPeopleManualValues")]
    public class CountPeopleManualValueDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdCountPeopleManualValues { get; set; } = Guid.NewGuid();
        public Guid IdDevices { get; set; } = Guid.Empty;
        /// <summary>
        /// Starts at SharedUtils.GetMinimunDate, and both counts start at 0, so an unfilled row
        /// carries zero counts rather than null.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public int NumberEntries { get; set; } = 0;
        public int NumberExits { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
