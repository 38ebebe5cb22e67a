/*
 * Maps a Reserves row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Reserves")]
public class ReserveDto
{
    [Key]
    public Guid IdReserves { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
