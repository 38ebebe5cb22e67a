/*
 * Maps a SectorsMachines row; CreatedAt is stamped with local time when the object is built.
 */
namespace time.track.logic.Dtos;

[TableName("SectorsMachines")]
public class SectorMachineDto
{
    [Key]
    public Guid IdSectorsMachines { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
