namespace time.track.logic.Dtos;

/// <summary>
/// Places an employee on a scale service from StartDate to EndDate. The scale-service column keeps
/// its underscore, as in the ScalesServices table.
/// </summary>
[TableName("EmployeesScalesServices")]
public class EmployeeScaleServiceDto
{
    [Key]
    public Guid IdEmployeesScalesServices { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid Id_ScalesServices { get; set; } = Guid.Empty;
    public int Percentage { get; set; } = 0;
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
