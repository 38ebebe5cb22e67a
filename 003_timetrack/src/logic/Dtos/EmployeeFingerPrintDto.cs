/*
 * Holds one fingerprint record of an employee, linked by Guid, with creation, update and deletion
 * timestamps.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// One fingerprint template of an employee.
/// </summary>
[TableName("EmployeesFingerPrint")]
public class EmployeeFingerPrintDto
{
    /// <summary>
    /// Each new instance gets a fresh key from Guid.NewGuid.
    /// </summary>
    [Key]
    public Guid IdEmployeesFingerPrint { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    /// <summary>
    /// UpdatedAt and DeletedAt stay null until set.
    /// </summary>
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
