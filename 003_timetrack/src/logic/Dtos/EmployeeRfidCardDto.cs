/*
 * Links one employee to one RFID card by Guid, with creation, update and deletion timestamps.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Links an employee to an RFID card.
/// </summary>
[TableName("EmployeesRfidCards")]
public class EmployeeRfidCardDto
{
    /// <summary>
    /// Each new instance gets a fresh key from Guid.NewGuid.
    /// </summary>
    [Key]
    public Guid IdEmployeesRfidCards { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Both links start at Guid.Empty until set.
    /// </summary>
    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdRfidCards { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
