/*
 * Enrolment of a visitor in a sport class, stored in VisitorsSportClasses with Start and Stop
 * bounds and a class limit. Both bounds start at SharedUtils.GetMinimunDate().
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsSportClasses")]
public class VisitorSportClassDto
{
    [Key]
    public Guid IdVisitorsSportClasses { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public Guid IdSportClasses { get; set; } = Guid.Empty;

    public DateTime Start { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime Stop { get; set; } = SharedUtils.GetMinimunDate();

    public int ClassesLimit { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
