/*
 * Maps a ProfileDepartments row, a link pairing one profile with one department; both ids start as
 * Guid.Empty.
 */
namespace time.track.logic.Dtos;

[TableName("ProfileDepartments")]
public class ProfileDepartmentDto
{
    [Key]
    public Guid IdProfileDepartments { get; set; } = Guid.NewGuid();

    public Guid IdProfile { get; set; } = Guid.Empty;
    public Guid IdDepartment { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
