/*
 * Maps a Vacations row for one employee covering StartDate to EndDate, with Date and
 * DateOfProccess as separate dates.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// A vacation entry of one employee. NumberDays may be fractional (half days).
/// </summary>
[TableName("Vacations")]
public class VacationDto
{
    [Key]
    public Guid IdVacations { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime DateOfProccess { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// A float holds halves such as 0.5 or 2.5 exactly, since a half is a power of two.
    /// </summary>
    public float NumberDays { get; set; } = 0;
    /// <summary>
    /// Both approval flags default to true, so a new entry starts approved by both until set to
    /// false.
    /// </summary>
    public bool Approved { get; set; } = true;
    public bool ApprovedBySuperior { get; set; } = true;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
