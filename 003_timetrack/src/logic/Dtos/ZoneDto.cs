namespace time.track.logic.Dtos;

/// <summary>
/// A geographic zone; movements are accepted in it between StartHour and EndHour (time of day).
/// </summary>
[TableName("Zones")]
public class ZoneDto
{
    [Key]
    public Guid IdZones { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public DateTime StartHour { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndHour { get; set; } = SharedUtils.GetMinimunDateEndDay();
    public bool Active { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
