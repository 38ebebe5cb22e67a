namespace time.track.logic.Dtos;

/// <summary>
/// Extra hour type with its pay factor. IdTypeExtraHoursByCountry is not stored here; it is
/// set when the list was taken from a country's own types, and null for the general list.
/// </summary>
[TableName("TypeExtraHours")]
public class TypeExtraHourDto
{
    [Key]
    public Guid IdTypeExtraHours { get; set; } = Guid.NewGuid();

    public string Code { get; set; } = string.Empty;
    public decimal Factor { get; set; } = 0;
    public int NumberHours { get; set; } = 0;

    [NotMapped]
    public Guid? IdTypeExtraHoursByCountry { get; set; } = null;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
