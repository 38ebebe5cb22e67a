/*
 * Maps a Rooms row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Rooms")]
public class RoomDto
{
    [Key]
    public Guid IdRooms { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
