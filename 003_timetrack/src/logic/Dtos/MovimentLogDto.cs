/*
 * Maps a MovimentsLog row holding only its Guid key and the three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("MovimentsLog")]
public class MovimentLogDto
{
    [Key]
    public Guid IdMovimentsLog { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
