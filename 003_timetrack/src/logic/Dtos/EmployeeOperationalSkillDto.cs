/*
 * Records that an employee meets one operational requirement up to an end date, linking the two by
 * Guid with the usual timestamps.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Operational requirement met by an employee until DateEnd.
/// </summary>
[TableName("EmployeeOperationalSkill")]
public class EmployeeOperationalSkillDto
{
    /// <summary>
    /// Each new instance gets a fresh key from Guid.NewGuid.
    /// </summary>
    [Key]
    public Guid IdEmployeeOperationalSkill { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdOperationalRequirements { get; set; } = Guid.Empty;
    /// <summary>
    /// DateEnd starts at the minimum date from SharedUtils rather than null, so an unset end reads
    /// as that minimum.
    /// </summary>
    public DateTime DateEnd { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
