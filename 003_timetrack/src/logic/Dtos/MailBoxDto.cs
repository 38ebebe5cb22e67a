/*
 * Maps a MailBox table row, with a key generated per instance and audit timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("MailBox")]
public class MailBoxDto
{
    [Key]
    public Guid IdMailBox { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
