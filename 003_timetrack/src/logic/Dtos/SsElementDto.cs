/*
 * Maps an SsElements row holding only a generated key and its timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("SsElements")]
public class SsElementDto
{
    [Key]
    public Guid IdSsElements { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
