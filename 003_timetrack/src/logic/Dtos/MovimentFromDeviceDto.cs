/*
 * Maps a MovimentsFromDevice row holding only its Guid key and the three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("MovimentsFromDevice")]
public class MovimentFromDeviceDto
{
    [Key]
    public Guid IdMovimentsFromDevice { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
