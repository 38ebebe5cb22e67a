/*
 * Maps a row of the LedPanelMessageTypes table; a new instance gets a fresh key and CreatedAt of
 * now.
 */
namespace time.track.logic.Dtos;

[TableName("LedPanelMessageTypes")]
public class LedPanelMessageTypeDto
{
    [Key]
    public Guid IdLedPanelMessageTypes { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
