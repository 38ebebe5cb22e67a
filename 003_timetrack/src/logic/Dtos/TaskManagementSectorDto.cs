/*
 * Maps a TaskManagementSectors row holding just its generated key and three nullable timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("TaskManagementSectors")]
public class TaskManagementSectorDto
{
    [Key]
    public Guid IdTaskManagementSectors { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
