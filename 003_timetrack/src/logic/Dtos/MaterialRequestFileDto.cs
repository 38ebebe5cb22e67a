/*
 * Maps a MaterialRequestFiles row, a file name tied to one material request through
 * IdMaterialRequest, which stays Guid.Empty until set; FileName starts empty, never null.
 */
namespace time.track.logic.Dtos;

[TableName("MaterialRequestFiles")]
public class MaterialRequestFileDto
{
    [Key]
    public Guid IdMaterialRequestFiles { get; set; } = Guid.NewGuid();

    public Guid IdMaterialRequest { get; set; } = Guid.Empty;
    public string FileName { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
