namespace time.track.logic.Dtos;

/// <summary>
/// Document type an employee must keep on file.
/// </summary>
[TableName("EmployeesDocumentsType")]
public class EmployeeDocumentTypeDto
{
    [Key]
    public Guid IdEmployeesDocumentsType { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdDocumentsType { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
