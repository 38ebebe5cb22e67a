/*
 * Maps a SpacesDevices row; only the key and timestamps are held here.
 */
namespace time.track.logic.Dtos;

[TableName("SpacesDevices")]
public class SpaceDeviceDto
{
    [Key]
    public Guid IdSpacesDevices { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
