/*
 * Maps an NGReaders row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("NGReaders")]
public class NGReaderDto
{
    [Key]
    public Guid IdNGReaders { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
