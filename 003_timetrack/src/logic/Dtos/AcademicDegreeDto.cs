/*
 * Academic degree lookup row tagged with the AcademicDegree table name, holding a name, a
 * description and audit timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AcademicDegree")]
    public class AcademicDegreeDto {

        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// The key is a nullable Guid, yet every new instance starts with a fresh non-null Guid.
        /// </summary>
        [Key]
        public Guid? IdAcademicDegree { get; set; } = Guid.NewGuid();

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
