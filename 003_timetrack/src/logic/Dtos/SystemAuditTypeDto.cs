/*
 * Maps a SystemAuditTypes row; a new instance gets its own key and a local CreatedAt.
 */
namespace time.track.logic.Dtos;

[TableName("SystemAuditTypes")]
public class SystemAuditTypeDto
{
    [Key]
    public Guid IdSystemAuditTypes { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
