/*
 * Links a user to a department as a UsersDepartment row; a new link gets its own generated key.
 */
namespace time.track.logic.Dtos;

[TableName("UsersDepartment")]
public class UserDepartmentDto
{
    [Key]
    public Guid IdUsersDepartment { get; set; } = Guid.NewGuid();

    public Guid IdUsers { get; set; } = Guid.Empty;
    public Guid IdDepartment { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
