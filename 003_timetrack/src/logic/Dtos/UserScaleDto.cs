namespace time.track.logic.Dtos;

/// <summary>
/// The given SQL names this table's key column "id" and the scale column "id_ScalesServices".
/// </summary>
[TableName("UsersScales")]
public class UserScaleDto
{
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid IdUsers { get; set; } = Guid.Empty;
    public Guid Id_ScalesServices { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
