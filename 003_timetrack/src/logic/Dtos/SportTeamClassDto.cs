/*
 * Maps a named, coded team class in SportTeamClasses; Enable starts false, so a new team class is
 * off until set.
 */
namespace time.track.logic.Dtos;

[TableName("SportTeamClasses")]
public class SportTeamClassDto
{
    [Key]
    public Guid IdSportTeamClasses { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public bool Enable { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
