/*
 * Joins a chat conversation with its last message and three employee records, the creator, the
 * last sender and the other party.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {

    public class ChatConversationAggregateDto {
        public EmployeeDto EmployeeWhoCreated { get; set; }
        public EmployeeDto EmployeeWhoSendLastMessage { get; set; }
        public EmployeeDto EmployeeOther { get; set; }
        public ChatConversationDto ChatConversation { get; set; }
        public ChatMessageDto LastChatMessage { get; set; }

        /// <summary>
        /// ChatPhotoUrl and ChatName are NotMapped, so they are excluded from column mapping and
        /// must be filled in by code.
        /// </summary>
        [NotMapped]
        public string ChatPhotoUrl { get; set; }

        [NotMapped]
        public string ChatName { get; set; }
    }
}
