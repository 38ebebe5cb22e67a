/*
 * Maps VisitorsCurrentAccount with a fresh Guid key per object; CreatedAt takes local time,
 * UpdatedAt and DeletedAt stay null.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsCurrentAccount")]
public class VisitorCurrentAccountDto
{
    [Key]
    public Guid IdVisitorsCurrentAccount { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
