/*
 * Maps a SportClassesEntries row that holds only its generated key and created, updated, deleted
 * times.
 */
namespace time.track.logic.Dtos;

[TableName("SportClassesEntries")]
public class SportClassEntryDto
{
    [Key]
    public Guid IdSportClassesEntries { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
