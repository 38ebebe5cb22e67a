/*
 * Maps a Tag row owned by one employee through IdEmployees, which stays Guid.Empty until assigned.
 */
namespace time.track.logic.Dtos;

[TableName("Tag")]
public class TagDto
{
    [Key]
    public Guid IdTag { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
