using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the Expenses table; its key column is "id". Status 0, 1 and 2 are the states the
    /// expense lists filter on.
    /// </summary>
    [TableName("Expenses")]
    public class ExpenseDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public Guid IdExpenseTypes { get; set; } = Guid.Empty;
        public int Status { get; set; } = 0;
        public string Description { get; set; } = string.Empty;
        public decimal RequestedValue { get; set; }
        public decimal ApprovedValue { get; set; }
        public int ApprovalLevel { get; set; }
        /// <summary>
        /// Null until a payment date is set.
        /// </summary>
        public DateTime? ExpectedPaymentDate { get; set; }
        public bool Paid { get; set; } = false;
        public DateTime RequestDate { get; set; } = DateTime.Now;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
