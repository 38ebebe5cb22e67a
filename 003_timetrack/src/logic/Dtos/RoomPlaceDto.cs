/*
 * Maps a RoomsPlaces row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("RoomsPlaces")]
public class RoomPlaceDto
{
    [Key]
    public Guid IdRoomsPlaces { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
