/*
 * Maps a MaterialRequestMessages row tied to one material request through IdMaterialRequest, which
 * stays Guid.Empty until set.
 */
namespace time.track.logic.Dtos;

[TableName("MaterialRequestMessages")]
public class MaterialRequestMessageDto
{
    [Key]
    public Guid IdMaterialRequestMessages { get; set; } = Guid.NewGuid();

    public Guid IdMaterialRequest { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
