/*
 * One scheduled day for one employee, tagged AiSchedules: the date, the schedule id assigned to it
 * and an IsManual flag, with default ids from Oids.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AiSchedules")]

    public class AiScheduleDto {
        /// <summary>
        /// IsManual has no initializer, so it is false until set.
        /// </summary>
        public bool IsManual { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Oids.idEmployee;

        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public Guid IdSchedule { get; set; } = Oids.idSchedules;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;


    }
}
