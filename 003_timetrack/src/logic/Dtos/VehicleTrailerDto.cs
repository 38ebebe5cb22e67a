/*
 * Maps VehiclesTrailers; each new instance gets its own Guid key and CreatedAt set to local now.
 */
namespace time.track.logic.Dtos;

[TableName("VehiclesTrailers")]
public class VehicleTrailerDto
{
    [Key]
    public Guid IdVehiclesTrailers { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
