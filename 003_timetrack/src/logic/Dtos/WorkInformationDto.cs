/*
 * Holds a named entry with a description for the WorkInformation table. It is keyed by a Guid
 * generated on construction and has the usual created, updated and deleted stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("WorkInformation")]
    public class WorkInformationDto
    {
        [Key]
        public Guid IdWorkInformation { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = string.Empty;

        public String Description { get; set; } = string.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted
    }
}
