using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A people-counter reading of a device. The dashboard reads rows with TypeRegister 0, the
    /// hourly count reports rows with TypeRegister 1.
    /// </summary>
    [TableName("CountPeople")]
    public class CountPeopleDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdCountPeople { get; set; } = Guid.NewGuid();
        public Guid IdDevices { get; set; } = Guid.Empty;
        public int EntryValue { get; set; } = 0;
        public int ExitValue { get; set; } = 0;
        public DateTime RegisterDate { get; set; } = SharedUtils.GetMinimunDate();
        public int TypeRegister { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
