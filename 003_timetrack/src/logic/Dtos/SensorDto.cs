/*
 * Maps a Sensors row holding just a generated Guid key and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Sensors")]
public class SensorDto
{
    [Key]
    public Guid IdSensors { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
