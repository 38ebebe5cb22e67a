/*
 * Row tagged AiEmployeeAllowedSchedule that links an employee to a schedule from StartDate onward,
 * with default ids for both taken from Oids.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AiEmployeeAllowedSchedule")]

    public class AiEmployeeAllowedScheduleDto {
        /// <summary>
        /// EndDate is nullable, so a link can have no end date; StartDate, by contrast, can never
        /// be null.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }


        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Oids.idEmployee;
        public Guid IdSchedule { get; set; } = Oids.idSchedules;
        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
