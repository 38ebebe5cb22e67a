/*
 * Maps VisitorCardChargeMoviments rows: Guid key from Guid.NewGuid() at construction and three
 * nullable audit times, CreatedAt preset.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorCardChargeMoviments")]
public class VisitorCardChargeMovimentDto
{
    [Key]
    public Guid IdVisitorCardChargeMoviments { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
