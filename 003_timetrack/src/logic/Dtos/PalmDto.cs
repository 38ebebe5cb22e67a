/*
 * Maps a Palm row linked to one employee through IdEmployees, which starts as Guid.Empty.
 */
namespace time.track.logic.Dtos;

[TableName("Palm")]
public class PalmDto
{
    [Key]
    public Guid IdPalm { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
