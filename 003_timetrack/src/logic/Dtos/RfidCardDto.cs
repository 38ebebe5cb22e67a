/*
 * Maps an RfidCards row: the card number as text under a Guid key, with timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("RfidCards")]
public class RfidCardDto
{
    [Key]
    public Guid IdRfidCards { get; set; } = Guid.NewGuid();

    public string Number { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
