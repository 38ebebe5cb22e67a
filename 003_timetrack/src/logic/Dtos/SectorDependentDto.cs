/*
 * Maps a SectorsDependents row with nothing but its generated key and created, updated and deleted
 * times.
 */
namespace time.track.logic.Dtos;

[TableName("SectorsDependents")]
public class SectorDependentDto
{
    [Key]
    public Guid IdSectorsDependents { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
