/*
 * Each row pairs one message, by IdChatMessages, with one employee, by IdEmployee. Both start as
 * Guid.Empty and must be filled in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// Marks that an employee has read a chat message.
    /// </summary>
    [TableName("ChatMessageReads")]
    public class ChatMessageReadDto {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdChatMessages { get; set; } = Guid.Empty;
        public Guid IdEmployee { get; set; } = Guid.Empty;
        /// <summary>
        /// Starts at SharedUtils.GetMinimunDate rather than the current time, unlike CreatedAt, so
        /// the read time must be set explicitly.
        /// </summary>
        public DateTime ReadAt { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
