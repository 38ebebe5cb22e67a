/*
 * Enrolment of a visitor in a sport team class, stored in VisitorsSportTeamClasses with Start and
 * Stop bounds and the created, updated and deleted timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsSportTeamClasses")]
public class VisitorSportTeamClassDto
{
    [Key]
    public Guid IdVisitorsSportTeamClasses { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public Guid IdSportTeamClasses { get; set; } = Guid.Empty;

    public DateTime Start { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime Stop { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
