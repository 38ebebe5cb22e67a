/*
 * Maps a MovimentsVisitorsLog row holding only its Guid key and the three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("MovimentsVisitorsLog")]
public class MovimentVisitorLogDto
{
    [Key]
    public Guid IdMovimentsVisitorsLog { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
