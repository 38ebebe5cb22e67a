/*
 * Maps a Relays row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Relays")]
public class RelayDto
{
    [Key]
    public Guid IdRelays { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
