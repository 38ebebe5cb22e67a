/*
 * Maps a Readers row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Readers")]
public class ReaderDto
{
    [Key]
    public Guid IdReaders { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
