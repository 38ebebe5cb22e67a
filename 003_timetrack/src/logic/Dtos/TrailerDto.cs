/*
 * Maps a Trailers row holding only a generated Guid key and timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Trailers")]
public class TrailerDto
{
    [Key]
    public Guid IdTrailers { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
