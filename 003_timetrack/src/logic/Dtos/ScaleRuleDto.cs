/*
 * Maps a ScalesRules row, a described rule keyed by a Guid that each new instance generates.
 */
namespace time.track.logic.Dtos;

[TableName("ScalesRules")]
public class ScaleRuleDto
{
    [Key]
    public Guid IdScalesRules { get; set; } = Guid.NewGuid();

    public string Description { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
