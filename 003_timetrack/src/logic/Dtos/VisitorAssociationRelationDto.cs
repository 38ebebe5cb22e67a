/*
 * Maps VisitorsAssociationsRelations with a key generated per instance and creation, update and
 * deletion times; CreatedAt starts as now.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsAssociationsRelations")]
public class VisitorAssociationRelationDto
{
    [Key]
    public Guid IdVisitorsAssociationsRelations { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
