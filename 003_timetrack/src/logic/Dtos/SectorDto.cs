/*
 * Maps a named sector in the Sectors table; Name starts empty rather than null, and the key is
 * generated.
 */
namespace time.track.logic.Dtos;

[TableName("Sectors")]
public class SectorDto
{
    [Key]
    public Guid IdSectors { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
