/*
 * Maps a MaterialRequest row: which employee asked for which request option, and the request's
 * state. Both link ids stay Guid.Empty until assigned, and Status starts at 0.
 */
namespace time.track.logic.Dtos;

[TableName("MaterialRequest")]
public class MaterialRequestDto
{
    [Key]
    public Guid IdMaterialRequest { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdMaterialRequestOptions { get; set; } = Guid.Empty;
    /// <summary>
    /// 0 pending, 1 approved, 2 rejected.
    /// </summary>
    public int Status { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
