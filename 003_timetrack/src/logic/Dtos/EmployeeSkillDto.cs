/*
 * Records one skill held by an employee up to an end date, linking the two by Guid with the usual
 * timestamps.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Skill held by an employee until DateEnd.
/// </summary>
[TableName("EmployeeSkill")]
public class EmployeeSkillDto
{
    /// <summary>
    /// Each new instance gets a fresh key from Guid.NewGuid.
    /// </summary>
    [Key]
    public Guid IdEmployeeSkill { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public Guid IdSkill { get; set; } = Guid.Empty;
    /// <summary>
    /// DateEnd starts at the minimum date from SharedUtils, so an unset end reads as that minimum.
    /// </summary>
    public DateTime DateEnd { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
