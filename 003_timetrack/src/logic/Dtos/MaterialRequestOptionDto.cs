/*
 * Maps a MaterialRequestOptions row, a named choice whose key is plain Id. Enable starts false, so
 * a new option is off until switched on.
 */
namespace time.track.logic.Dtos;

[TableName("MaterialRequestOptions")]
public class MaterialRequestOptionDto
{
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public bool Enable { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
