namespace time.track.logic.Dtos;

/// <summary>
/// Picture of an employee; ImageBytes starts as an empty array, so a new instance never holds
/// null.
/// </summary>
[TableName("EmployeesPicture")]
public class EmployeePictureDto
{
    [Key]
    public Guid IdEmployeesPictures { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public byte[] ImageBytes { get; set; } = new byte[0];

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
