/*
 * Maps VisitorsAlerts as a bare row: generated Guid key, CreatedAt at construction, UpdatedAt and
 * DeletedAt null.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsAlerts")]
public class VisitorAlertDto
{
    [Key]
    public Guid IdVisitorsAlerts { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
