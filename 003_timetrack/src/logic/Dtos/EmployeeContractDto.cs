/*
 * Holds one contract assigned to an employee over a date range, linking the two by Guid and
 * carrying the usual creation, update and deletion timestamps.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Contract held by an employee from StartDate to EndDate.
/// </summary>
[TableName("EmployeeContract")]
public class EmployeeContractDto
{
    /// <summary>
    /// Each new instance gets a fresh key from Guid.NewGuid.
    /// </summary>
    [Key]
    public Guid IdEmployeeContract { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public Guid IdContract { get; set; } = Guid.Empty;
    /// <summary>
    /// Both dates start at the minimum date from SharedUtils, so an unset range sits entirely at
    /// that date.
    /// </summary>
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
