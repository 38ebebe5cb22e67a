/*
 * Maps a TypeHourPackageReal row with only a generated key and created, updated, deleted times.
 */
namespace time.track.logic.Dtos;

[TableName("TypeHourPackageReal")]
public class TypeHourPackageRealDto
{
    [Key]
    public Guid IdTypeHourPackageReal { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
