/*
 * Maps a Spaces row made of a generated Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Spaces")]
public class SpaceDto
{
    [Key]
    public Guid IdSpaces { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
