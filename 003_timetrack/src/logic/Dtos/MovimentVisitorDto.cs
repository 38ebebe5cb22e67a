/*
 * Maps a MovimentsVisitors row that ties a visitor to a date, device, movement type and direction.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// A movement of a visitor.
/// </summary>
[TableName("MovimentsVisitors")]
public class MovimentVisitorDto
{
    [Key]
    public Guid IdMovimentsVisitors { get; set; } = Guid.NewGuid();

    /// <summary>
    /// These references start as Guid.Empty until a caller assigns them.
    /// </summary>
    public Guid IdVisitors { get; set; } = Guid.Empty;
    /// <summary>
    /// Starts at the shared minimum date rather than now.
    /// </summary>
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public Guid Device { get; set; } = Guid.Empty;
    public Guid MovimentType { get; set; } = Guid.Empty;
    public Guid IdMovimentsDirection { get; set; } = Guid.Empty;
    public string InfoString { get; set; } = string.Empty;
    public bool Ignored { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
