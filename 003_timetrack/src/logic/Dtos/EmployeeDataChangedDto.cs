namespace time.track.logic.Dtos;

/// <summary>
/// A requested change to one employee field, with the old and new values; Name is the field
/// name and Approved tells whether the change was accepted.
/// </summary>
[TableName("EmployeesDataChanged")]
public class EmployeeDataChangedDto
{
    [Key]
    public Guid IdEmployeesDataChanged { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdUsers { get; set; } = Guid.Empty;
    public string Name { get; set; } = string.Empty;
    public string OldValue { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
    public bool Approved { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
