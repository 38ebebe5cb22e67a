/*
 * Maps EmployeesFace rows; each new instance gets a fresh key and creation time, but no employee
 * link.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// One face template of an employee.
/// </summary>
[TableName("EmployeesFace")]
public class EmployeeFaceDto
{
    [Key]
    public Guid IdEmployeesFace { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Stays Guid.Empty until the caller sets the owning employee.
    /// </summary>
    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
