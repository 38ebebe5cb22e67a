/*
 * Link row between a visitor and a door, mapped to VisitorsDoors. Each new instance gets its own
 * Guid key and a local-time CreatedAt.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsDoors")]
public class VisitorDoorDto
{
    [Key]
    public Guid IdVisitorsDoors { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public Guid IdDoor { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
