/*
 * Maps a MovimentsDirection row: a named direction keyed by a Guid, with timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("MovimentsDirection")]
public class MovimentDirectionDto
{
    [Key]
    public Guid IdMovimentsDirection { get; set; } = Guid.NewGuid();

    public string NameMovimentsDirection { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    /// <summary>
    /// Set to local time when the object is built.
    /// </summary>
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
