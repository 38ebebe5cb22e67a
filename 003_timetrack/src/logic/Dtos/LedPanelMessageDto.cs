/*
 * Maps a row of the LedPanelMessages table; a new instance gets a fresh key and CreatedAt of now.
 */
namespace time.track.logic.Dtos;

[TableName("LedPanelMessages")]
public class LedPanelMessageDto
{
    [Key]
    public Guid IdLedPanelMessages { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
