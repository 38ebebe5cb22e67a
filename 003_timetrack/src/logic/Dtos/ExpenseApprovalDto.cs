using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the ExpenseApprovals table: one approver's decision on one expense. ApprovalStatus 1
    /// means approved and any other value rejected.
    /// </summary>
    [TableName("ExpenseApprovals")]
    public class ExpenseApprovalDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdExpenses { get; set; } = Guid.Empty;
        /// <summary>
        /// The approver.
        /// </summary>
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public int ApprovalStatus { get; set; }
        public DateTime ApprovalDate { get; set; } = DateTime.Now;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
