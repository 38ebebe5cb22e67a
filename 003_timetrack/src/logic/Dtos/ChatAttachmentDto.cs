/*
 * Describes one attachment row. IdChatMessages links it to its message; it starts as Guid.Empty,
 * so it must be set before the row is saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A file attached to a chat message, stored with its bytes.
    /// </summary>
    [TableName("ChatAttachments")]
    public class ChatAttachmentDto {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdChatMessages { get; set; } = Guid.Empty;
        public string FileName { get; set; } = string.Empty;
        /// <summary>
        /// Has no default, so it is null until assigned. FileSize is set separately and is not
        /// computed from these bytes.
        /// </summary>
        public byte[] FileBytes { get; set; }
        public int FileSize { get; set; } = 0;
        public string FileType { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
