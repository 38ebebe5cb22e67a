/*
 * Maps a ScalesServices row; its key is named Id_ScalesServices, the same name ScaleDto uses to
 * point at it.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// A service roster.
/// </summary>
[TableName("ScalesServices")]
public class ScaleServiceDto
{
    [Key]
    public Guid Id_ScalesServices { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// Employee count bounds and hours per working day; all start at 0.
    /// </summary>
    public int MinEmpQuant { get; set; } = 0;
    public int MaxEmpQuant { get; set; } = 0;
    public int NumberOfHoursPerWorkingDay { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
