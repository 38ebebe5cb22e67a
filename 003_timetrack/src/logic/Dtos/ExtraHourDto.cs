using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the ExtraHours table: a quantity of extra hours of one type for one employee and day.
    /// </summary>
    [TableName("ExtraHours")]
    public class ExtraHourDto
    {
        [Key]
        public Guid IdExtraHours { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;

        /// <summary>
        /// Not stored; the same value as IdEmployees under the name the reports use.
        /// </summary>
        [NotMapped]
        public Guid IdEmployee
        {
            get { return IdEmployees; }
            set { IdEmployees = value; }
        }

        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime DateOfProccess { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Hours, as a decimal number; the reports multiply it by the type's factor.
        /// </summary>
        public decimal Quantity { get; set; }
        public Guid IdTypeExtraHours { get; set; } = Guid.Empty;
        /// <summary>
        /// Null when the type does not come from a per-country table.
        /// </summary>
        public Guid? IdTypeExtraHoursByCountry { get; set; }

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
