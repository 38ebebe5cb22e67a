/*
 * Maps an NGRelays row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("NGRelays")]
public class NGRelayDto
{
    [Key]
    public Guid IdNGRelays { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
