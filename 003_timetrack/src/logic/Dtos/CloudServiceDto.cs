/*
 * Carries one scheduled service row. It holds the service type, when and how the service repeats,
 * which employees and how many days back it covers, and where it reads or writes: a file name, SQL
 * connection fields or an API URL.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A scheduled integration service (export or import) and when it runs. Active and Repeat are
    /// stored as 1 or 0; DaysToRepeat holds week days separated by ';'. The time fields keep only
    /// their time of day.
    /// </summary>
    [TableName("CloudService")]
    public class CloudServiceDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdCloudService { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Starts as Guid.Empty. It has the same name as the key of CloudServiceTypeDto.
        /// </summary>
        public Guid IdCloudServiceType { get; set; } = Guid.Empty;
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// This and the other non-nullable date fields start at SharedUtils.GetMinimunDate, so an
        /// unset schedule holds that value rather than null.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime TimeDateTime { get; set; } = SharedUtils.GetMinimunDate();
        public int Active { get; set; } = 0;
        public int Repeat { get; set; } = 0;
        public string DaysToRepeat { get; set; } = string.Empty;
        public bool RepeatTime { get; set; } = false;
        public DateTime TimeToRepeatDateTime { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime RepeatDurationDateTime { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// A plain stored field; nothing in this class computes it from the schedule fields.
        /// </summary>
        public DateTime NextRun { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Starts at 0; the class sets no range on it.
        /// </summary>
        public int NumberDaysBack { get; set; } = 0;
        public bool AllEmployees { get; set; } = false;
        public bool OnlyFromLastExport { get; set; } = false;
        public string CompanyCode { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
        public string SqlInstance { get; set; } = string.Empty;
        public string SqlDatabase { get; set; } = string.Empty;
        public string SqlLogin { get; set; } = string.Empty;
        public string SqlPass { get; set; } = string.Empty;
        public string ApiUrl { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
