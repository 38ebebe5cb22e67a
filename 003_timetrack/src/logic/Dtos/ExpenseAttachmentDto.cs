using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the ExpenseAttachments table, linked to its expense by IdExpenses.
    /// </summary>
    [TableName("ExpenseAttachments")]
    public class ExpenseAttachmentDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdExpenses { get; set; } = Guid.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
