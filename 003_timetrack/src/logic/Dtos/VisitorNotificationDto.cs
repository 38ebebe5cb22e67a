/*
 * Notification row in VisitorsNotification that pairs an employee id with a visitor id, a notify
 * date and an int Notify flag.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsNotification")]
public class VisitorNotificationDto
{
    [Key]
    public Guid IdVisitorsNotification { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public Guid IdVisitors { get; set; } = Guid.Empty;

    /// <summary>
    /// This date is not nullable, so it starts at SharedUtils.GetMinimunDate() instead of null.
    /// </summary>
    public DateTime DateNotify { get; set; } = SharedUtils.GetMinimunDate();

    public int Notify { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
