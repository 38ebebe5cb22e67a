/*
 * Flattened expense for lists and approval screens. It holds employee, department and type names,
 * requested and approved amounts as decimals, approval level and status codes, payment state, and
 * display values for colour and image.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class ExpenseWithApprovalsDto {
        public Guid IdExpenses { get; set; }
        public Guid IdEmployees { get; set; }
        public Guid IdExpenseTypes{ get; set; }
        public int EmployeeNumber { get; set; }
        public string EmployeeName { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
        public string ExpenseType { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public decimal RequestedValue { get; set; }
        public decimal ApprovedValue { get; set; }
        public int ApprovalLevel { get; set; }
        public int Status { get; set; }
        public string Approvals { get; set; } = string.Empty;
        public bool Paid { get; set; }
        /// <summary>
        /// isSelected is a public field, not a property, so code that reflects only over properties
        /// does not see it.
        /// </summary>
        public bool isSelected;
        public DateTime? ExpectedPaymentDate { get; set; }
        public DateTime RequestDate { get; set; }
        public string BgColour { get; set; }
        public string ImgSrc { get; set; }
        public Uri PhotoUri { get; set; }

    }
}
