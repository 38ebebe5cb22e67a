using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// An employee taking part in a chat conversation.
    /// </summary>
    [TableName("ChatConversationParticipants")]
    public class ChatConversationParticipantDto {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdChatConversations { get; set; } = Guid.Empty;
        public Guid IdEmployee { get; set; } = Guid.Empty;
        public bool IsAdmin { get; set; } = false;
        public DateTime? JoinDate { get; set; }

        /// <summary>
        /// Not persisted; the participants query fills it from the employee's name.
        /// </summary>
        [NotMapped]
        public string ParticipantName { get; set; } = string.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
