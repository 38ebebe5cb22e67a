using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A buzzer alarm played on devices. Active and Repeat are stored as 1 or 0; DaysToRepeat and
    /// DevicesIds hold values separated by ';'.
    /// </summary>
    [TableName("Alarm")]
    public class AlarmDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAlarm { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime TimeDateTime { get; set; } = SharedUtils.GetMinimunDate();
        public int Active { get; set; } = 0;
        public int Repeat { get; set; } = 0;
        public int SecondsToPlay { get; set; } = 0;
        public int Relay { get; set; } = 0;
        public bool AllDevices { get; set; } = false;
        public string DaysToRepeat { get; set; } = string.Empty;
        public string DevicesIds { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
