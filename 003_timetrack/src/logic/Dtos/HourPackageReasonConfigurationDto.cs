namespace time.track.logic.Dtos;

/// <summary>
/// Minutes added to the hour package on a holiday when an absence has this reason.
/// </summary>
[TableName("HoursPackageReasonConfigurations")]
public class HourPackageReasonConfigurationDto
{
    [Key]
    public Guid IdHoursPackageReasonConfigurations { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Guid.Empty marks the entry used for days on vacation.
    /// </summary>
    public Guid IdReasons { get; set; } = Guid.Empty;
    public int NumberMinutes { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
