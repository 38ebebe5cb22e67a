using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A chat conversation, direct between two employees or a group.
    /// </summary>
    [TableName("ChatConversations")]
    public class ChatConversationDto {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public bool IsGroup { get; set; } = false;
        public Guid IdEmployeeWhoCreated { get; set; } = Guid.Empty;
        public DateTime? LastMessageAt { get; set; }

        /// <summary>
        /// Not persisted; the conversation list query fills it with the messages the employee has
        /// not read yet.
        /// </summary>
        [NotMapped]
        public int UnreadCount { get; set; }

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
