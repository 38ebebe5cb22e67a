/*
 * Maps a TaskManagementProfiles row; each instance draws its own Guid key and stamps CreatedAt on
 * construction.
 */
namespace time.track.logic.Dtos;

[TableName("TaskManagementProfiles")]
public class TaskManagementProfileDto
{
    [Key]
    public Guid IdTaskManagementProfiles { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
