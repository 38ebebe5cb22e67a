/*
 * Maps a Skill table row with only a generated key and its timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("Skill")]
public class SkillDto
{
    [Key]
    public Guid IdSkill { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
