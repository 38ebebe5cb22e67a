/*
 * Maps a TaskManagementUnits row with a generated key and its three nullable timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("TaskManagementUnits")]
public class TaskManagementUnitDto
{
    [Key]
    public Guid IdTaskManagementUnits { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
