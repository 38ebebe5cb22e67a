/*
 * Maps a SystemAudits row with only a generated Guid key and timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("SystemAudits")]
public class SystemAuditDto
{
    [Key]
    public Guid IdSystemAudits { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
