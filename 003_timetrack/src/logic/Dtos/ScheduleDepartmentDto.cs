/*
 * Links a schedule to a department as a SchedulesDepartments row; both ids start as Guid.Empty
 * until set.
 */
namespace time.track.logic.Dtos;

[TableName("SchedulesDepartments")]
public class ScheduleDepartmentDto
{
    [Key]
    public Guid IdSchedulesDepartments { get; set; } = Guid.NewGuid();

    public Guid IdSchedules { get; set; } = Guid.Empty;
    public Guid IdDepartment { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
