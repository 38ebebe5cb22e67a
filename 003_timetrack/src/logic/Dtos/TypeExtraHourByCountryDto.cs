/*
 * Maps a TypeExtraHoursByCountry row pairing IdTypeExtraHours with IdCountry and carrying the same
 * Code, Factor and NumberHours fields as TypeExtraHourDto.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// A country's own values for one extra hour type (IdTypeExtraHours).
/// </summary>
[TableName("TypeExtraHoursByCountry")]
public class TypeExtraHourByCountryDto
{
    [Key]
    public Guid IdTypeExtraHoursByCountry { get; set; } = Guid.NewGuid();

    public Guid IdTypeExtraHours { get; set; } = Guid.Empty;
    public Guid IdCountry { get; set; } = Guid.Empty;
    public string Code { get; set; } = string.Empty;
    /// <summary>
    /// Factor is a decimal, so a pay factor such as 1.5 keeps its exact digits.
    /// </summary>
    public decimal Factor { get; set; } = 0;
    public int NumberHours { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
