/*
 * Maps a MovimentsSuggested row with just a Guid key and created, updated and deleted times.
 */
namespace time.track.logic.Dtos;

[TableName("MovimentsSuggested")]
public class MovimentSuggestedDto
{
    [Key]
    public Guid IdMovimentsSuggested { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
