/*
 * Maps a TeleworkPictures row that holds only its generated key and created, updated, deleted
 * times.
 */
namespace time.track.logic.Dtos;

[TableName("TeleworkPictures")]
public class TeleworkPictureDto
{
    [Key]
    public Guid IdTeleworkPictures { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
