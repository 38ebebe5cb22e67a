namespace time.track.logic.Dtos;

/// <summary>
/// A vehicle plate of an employee or of a visitor.
/// </summary>
[TableName("Plates")]
public class PlateDto
{
    [Key]
    public Guid IdPlates { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdVisitors { get; set; } = Guid.Empty;
    public string Plate { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
