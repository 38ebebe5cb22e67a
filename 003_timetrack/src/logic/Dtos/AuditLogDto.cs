using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// One audited action on a table record. OldValues and NewValues hold the record serialised as
    /// JSON before and after the action.
    /// </summary>
    [TableName("AuditLog")]
    public class AuditLogDto {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public string App { get; set; } = string.Empty;
        public string IpAddress { get; set; } = string.Empty;
        public string TableName { get; set; } = string.Empty;
        public Guid RecordId { get; set; } = Guid.Empty;
        /// <summary>
        /// "Insert", "Update" or "Delete".
        /// </summary>
        public string Action { get; set; } = string.Empty;
        public DateTime ActionDate { get; set; } = SharedUtils.GetMinimunDate();
        public string OldValues { get; set; } = string.Empty;
        public string NewValues { get; set; } = string.Empty;
        public string OperationType { get; set; } = string.Empty;
        public string OperationResult { get; set; } = string.Empty;
        public string PageName { get; set; } = string.Empty;
        public string Browser { get; set; } = string.Empty;
        public string Device { get; set; } = string.Empty;
        public string SearchCriteria { get; set; } = string.Empty;
        public string SearchResults { get; set; } = string.Empty;
    }
}
