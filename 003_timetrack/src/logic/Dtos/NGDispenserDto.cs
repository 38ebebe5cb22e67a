/*
 * Maps an NGDispensers row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("NGDispensers")]
public class NGDispenserDto
{
    [Key]
    public Guid IdNGDispensers { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
