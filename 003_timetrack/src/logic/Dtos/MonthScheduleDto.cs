/*
 * Holds one MonthSchedules row with a separate Guid column for each day of the month, numbered 1
 * to 31, so the schedule for a date is found by picking the property named after its day of month.
 * Every day column starts as Guid.Empty, a new row gets a fresh key, and CreatedAt is set when the
 * object is built.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Schedule of every day of a month; profiles point to it through ProfileMonthSchedules.
/// </summary>
[TableName("MonthSchedules")]
public class MonthScheduleDto
{
    [Key]
    public Guid IdMonthSchedules { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Schedule id for each day of the month, Day1 to Day31.
    /// </summary>
    public Guid Day1 { get; set; } = Guid.Empty;
    public Guid Day2 { get; set; } = Guid.Empty;
    public Guid Day3 { get; set; } = Guid.Empty;
    public Guid Day4 { get; set; } = Guid.Empty;
    public Guid Day5 { get; set; } = Guid.Empty;
    public Guid Day6 { get; set; } = Guid.Empty;
    public Guid Day7 { get; set; } = Guid.Empty;
    public Guid Day8 { get; set; } = Guid.Empty;
    public Guid Day9 { get; set; } = Guid.Empty;
    public Guid Day10 { get; set; } = Guid.Empty;
    public Guid Day11 { get; set; } = Guid.Empty;
    public Guid Day12 { get; set; } = Guid.Empty;
    public Guid Day13 { get; set; } = Guid.Empty;
    public Guid Day14 { get; set; } = Guid.Empty;
    public Guid Day15 { get; set; } = Guid.Empty;
    public Guid Day16 { get; set; } = Guid.Empty;
    public Guid Day17 { get; set; } = Guid.Empty;
    public Guid Day18 { get; set; } = Guid.Empty;
    public Guid Day19 { get; set; } = Guid.Empty;
    public Guid Day20 { get; set; } = Guid.Empty;
    public Guid Day21 { get; set; } = Guid.Empty;
    public Guid Day22 { get; set; } = Guid.Empty;
    public Guid Day23 { get; set; } = Guid.Empty;
    public Guid Day24 { get; set; } = Guid.Empty;
    public Guid Day25 { get; set; } = Guid.Empty;
    public Guid Day26 { get; set; } = Guid.Empty;
    public Guid Day27 { get; set; } = Guid.Empty;
    public Guid Day28 { get; set; } = Guid.Empty;
    public Guid Day29 { get; set; } = Guid.Empty;
    public Guid Day30 { get; set; } = Guid.Empty;
    /// <summary>
    /// Day29 to Day31 exist on every row; the row holds no month or year, so which of the last
    /// columns apply depends on the month the caller uses it for.
    /// </summary>
    public Guid Day31 { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
