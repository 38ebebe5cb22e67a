/*
 * Holds one career function assigned to an employee over a date range, linking the two by Guid and
 * carrying the usual creation, update and deletion timestamps.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Career function held by an employee from StartDate to EndDate.
/// </summary>
[TableName("EmployeeCareerFunction")]
public class EmployeeCareerFunctionDto
{
    /// <summary>
    /// Each new instance gets a fresh key from Guid.NewGuid.
    /// </summary>
    [Key]
    public Guid IdEmployeeCareerFunction { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public Guid IdCareerFunction { get; set; } = Guid.Empty;
    /// <summary>
    /// Both dates start at the minimum date from SharedUtils, so an untouched row has StartDate
    /// equal to EndDate.
    /// </summary>
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    /// <summary>
    /// UpdatedAt and DeletedAt stay null until set.
    /// </summary>
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
