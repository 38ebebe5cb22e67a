/*
 * Records, for each employee and warning document, whether the document was downloaded or read and
 * when, in WarningsDocumentsEmployees.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("WarningsDocumentsEmployees")]
    public class WarningDocumentEmployeeDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Both links stay Guid.Empty until they are assigned.
        /// </summary>
        public Guid IdWarningsDocuments { get; set; } = Guid.Empty;

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public Boolean Download { get; set; } = false;

        public Boolean Readed { get; set; } = false;

        /// <summary>
        /// These dates default to the SharedUtils base date rather than null, because the fields
        /// are not nullable.
        /// </summary>
        public DateTime DateDownload { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime DateReaded { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted
    }
}
