/*
 * Maps a SpacesPlaces row with a fresh key per instance and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("SpacesPlaces")]
public class SpacePlaceDto
{
    [Key]
    public Guid IdSpacesPlaces { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
