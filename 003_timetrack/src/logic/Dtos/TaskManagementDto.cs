namespace time.track.logic.Dtos;

/// <summary>
/// A task; tasks form a tree through IdParent, and Code is the work code punched with a
/// movement.
/// </summary>
[TableName("TaskManagement")]
public class TaskManagementDto
{
    [Key]
    public Guid IdTaskManagement { get; set; } = Guid.NewGuid();

    public Guid? IdParent { get; set; } = null;
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
