/*
 * Maps a TaskManagementMoviments row with only a generated key and the created, updated, deleted
 * times.
 */
namespace time.track.logic.Dtos;

[TableName("TaskManagementMoviments")]
public class TaskManagementMovimentDto
{
    [Key]
    public Guid IdTaskManagementMoviments { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
