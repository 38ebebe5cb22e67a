/*
 * Carries one chat conversation's summary for a list row: its identity, name and photo, latest
 * message text and time, unread count, and group, connection and selection flags.
 */
using System;
namespace track.Dtos
{
    public class ChatConversationListItemDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string LastMessage { get; set; }
        public DateTime? LastMessageAt { get; set; }
        public int UnreadCount { get; set; }
        public bool IsGroup { get; set; }
        public bool IsConnected { get; set; }
        public bool IsSelected { get; set; }
        public string ChatPhotoUrl { get; set; }
    }
}
