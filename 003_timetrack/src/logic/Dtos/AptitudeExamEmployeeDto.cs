/*
 * Links an employee to an aptitude exam with its two dates. Both ids start as Guid.Empty until the
 * link is filled in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// An aptitude exam taken by an employee, valid from ExameDate until ExpirationDate.
    /// </summary>
    [TableName("AptitudeExamsEmployee")]
    public class AptitudeExamEmployeeDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAptitudeExamsEmployee { get; set; } = Guid.NewGuid();
        public Guid IdAptitudeExam { get; set; } = Guid.Empty;
        public Guid IdEmployee { get; set; } = Guid.Empty;
        /// <summary>
        /// Both dates start at SharedUtils.GetMinimunDate() until they are set.
        /// </summary>
        public DateTime ExameDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExpirationDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
