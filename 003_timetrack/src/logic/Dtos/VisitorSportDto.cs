/*
 * Sport membership period for a visitor in VisitorsSport. It holds start and end dates plus daily
 * and weekly entry counts that default to zero.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsSport")]
public class VisitorSportDto
{
    [Key]
    public Guid IdVisitorsSport { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int DaillyEntries { get; set; } = 0;

    public int WeekEntries { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
