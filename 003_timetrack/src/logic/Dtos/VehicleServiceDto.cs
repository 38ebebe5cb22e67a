/*
 * Maps VehiclesServices with just a fresh Guid key and three audit times, CreatedAt defaulting to
 * now.
 */
namespace time.track.logic.Dtos;

[TableName("VehiclesServices")]
public class VehicleServiceDto
{
    [Key]
    public Guid IdVehiclesServices { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
