using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A message sent in a chat conversation.
    /// </summary>
    [TableName("ChatMessages")]
    public class ChatMessageDto {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdChatConversations { get; set; } = Guid.Empty;
        public Guid IdEmployeeWhoSent { get; set; } = Guid.Empty;
        public string Content { get; set; } = string.Empty;
        public DateTime SendDate { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Not persisted; the messages query fills it from the sender's name.
        /// </summary>
        [NotMapped]
        public string SenderName { get; set; } = string.Empty;

        /// <summary>
        /// Not persisted; for the reader's own messages it is true once every other participant
        /// has read the message, and it is always true for messages received.
        /// </summary>
        [NotMapped]
        public bool WasRead { get; set; }

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
