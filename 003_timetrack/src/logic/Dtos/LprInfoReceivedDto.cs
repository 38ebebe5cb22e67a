/*
 * Maps a row of the LprInfoReceived table; a new instance gets a fresh key and CreatedAt of now.
 */
namespace time.track.logic.Dtos;

[TableName("LprInfoReceived")]
public class LprInfoReceivedDto
{
    [Key]
    public Guid IdLprInfoReceived { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
