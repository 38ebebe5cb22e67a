/*
 * Maps VisitorsAssociations with a per-instance Guid key and nullable timestamps, only CreatedAt
 * filled by default.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsAssociations")]
public class VisitorAssociationDto
{
    [Key]
    public Guid IdVisitorsAssociations { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
