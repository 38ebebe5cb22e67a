/*
 * Maps a RoomsDevices row that carries only a Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("RoomsDevices")]
public class RoomDeviceDto
{
    [Key]
    public Guid IdRoomsDevices { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
