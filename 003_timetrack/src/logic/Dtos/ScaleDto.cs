namespace time.track.logic.Dtos;

/// <summary>
/// The schedule an employee works on one day of a service roster.
/// </summary>
[TableName("Scale")]
public class ScaleDto
{
    [Key]
    public Guid IdScale { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public Guid Id_ScalesServices { get; set; } = Guid.Empty;
    public Guid IdSchedules { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
