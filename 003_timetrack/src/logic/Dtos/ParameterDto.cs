namespace time.track.logic.Dtos;

/// <summary>
/// A row of the Parameters table; SetDefaultParameters copies DefaultValue into Value.
/// </summary>
[TableName("Parameters")]
public class ParameterDto
{
    [Key]
    public Guid IdParameters { get; set; } = Guid.NewGuid();

    public string Value { get; set; } = string.Empty;
    public string DefaultValue { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
