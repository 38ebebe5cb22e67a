using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the Holidays table. A holiday is matched either by Day/Month/Year (Fixed repeats it
    /// every year) or by RecurrentDate or the StartDate..EndDate range. HolidayCity set to the
    /// default city makes it apply to everyone.
    /// </summary>
    [TableName("Holidays")]
    public class HolidayDto
    {
        [Key]
        public Guid IdHolidays { get; set; } = Guid.NewGuid();
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public bool Fixed { get; set; } = false;
        public bool HalfDay { get; set; } = false;
        public Guid HolidayCity { get; set; } = Guid.Empty;
        public DateTime RecurrentDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
