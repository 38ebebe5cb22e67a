namespace time.track.logic.Dtos;

/// <summary>
/// A user role (access profile).
/// </summary>
[TableName("Roles")]
public class RoleDto
{
    [Key]
    public Guid IdRoles { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// 1 when users of this role only see their own data.
    /// </summary>
    public int OnlyIsData { get; set; } = 0;
    /// <summary>
    /// Built-in role.
    /// </summary>
    public bool System { get; set; } = false;

    [NotMapped]
    public bool OnlyIsDataBool
    {
        get { return OnlyIsData == 1; }
    }

    /// <summary>
    /// Not persisted. Set when the role is loaded for a user.
    /// </summary>
    [NotMapped]
    public bool IsAdmin { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
