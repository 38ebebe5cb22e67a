namespace time.track.logic.Dtos;

/// <summary>
/// A schedule profile; unless AvailableToAllDepartments is set, ProfileDepartments lists the
/// departments that may use it.
/// </summary>
[TableName("Profile")]
public class ProfileDto
{
    [Key]
    public Guid IdProfile { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string WorkType { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public bool AvailableToAllDepartments { get; set; } = true;
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Not persisted. It marks a profile that is not stored yet.
    /// </summary>
    [NotMapped]
    public bool IsNew { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
