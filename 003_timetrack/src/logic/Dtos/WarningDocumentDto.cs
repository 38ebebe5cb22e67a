/*
 * Stores one file attached to a warning, with its name and raw bytes, in WarningsDocuments; three
 * NotMapped flags track its in-memory state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("WarningsDocuments")]
    public class WarningDocumentDto
    {
        [Key]
        public Guid IdWarningsDocuments { get; set; } = Guid.NewGuid();

        public Guid IdWarnings { get; set; } = Guid.Empty;

        public String DocumentName { get; set; } = "";

        /// <summary>
        /// Starts as an empty array, not null, so length checks work on a new instance.
        /// </summary>
        public byte[] DocumentBytes { get; set; } = new byte[0];

        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted

        /// <summary>
        /// IsNew, IsDeleted and IsEdited live only in memory and default to false.
        /// </summary>
        [NotMapped]
        public Boolean IsNew { get; set; } = false;

        [NotMapped]
        public Boolean IsDeleted { get; set; } = false;

        [NotMapped]
        public Boolean IsEdited { get; set; } = false;
    }
}
