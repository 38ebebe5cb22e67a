/*
 * Links one zone to one task-management record in ZonesTaskManagement by two Guids; each new
 * instance gets a fresh key and creation time.
 */
namespace time.track.logic.Dtos;

[TableName("ZonesTaskManagement")]
public class ZoneTaskManagementDto
{
    [Key]
    public Guid IdZonesTaskManagement { get; set; } = Guid.NewGuid();

    public Guid IdZones { get; set; } = Guid.Empty;
    public Guid IdTaskManagement { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
