/*
 * Maps Vehicles: only a new Guid key per instance and local creation, update and deletion times.
 */
namespace time.track.logic.Dtos;

[TableName("Vehicles")]
public class VehicleDto
{
    [Key]
    public Guid IdVehicles { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
