namespace time.track.logic.Dtos;

/// <summary>
/// QR code of an employee. A code still to be generated has neither an image nor a generation
/// date, so both start as null.
/// </summary>
[TableName("EmployeesQRCode")]
public class EmployeeQRCodeDto
{
    [Key]
    public Guid IdEmployeesQRCode { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public byte[] ImageBytes { get; set; } = null;
    public DateTime? GenerationDate { get; set; } = null;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
