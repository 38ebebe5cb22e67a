namespace time.track.logic.Dtos;

/// <summary>
/// A login account, tied to an employee (IdEmployees) or to a visitor (IdVisitors). Password
/// holds the MD5 hash, never the plain text.
/// </summary>
[TableName("Users")]
public class UserDto
{
    [Key]
    public Guid IdUsers { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Username { get; set; } = string.Empty;
    public string UsernameAD { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid? IdVisitors { get; set; } = null;

    public bool Active { get; set; } = false;
    public bool AutomaticApproval { get; set; } = false;

    /// <summary>
    /// Stored as 0 or 1; read it as a flag through AdminApprovalBool.
    /// </summary>
    public int AdminApproval { get; set; } = 0;

    [NotMapped]
    public bool AdminApprovalBool { get => AdminApproval == 1; }

    public bool ChangePasswordNextLogin { get; set; } = false;
    public bool Need2FA { get; set; } = false;
    public bool AllReasonsAvailable { get; set; } = false;
    public bool AllScalesAvailable { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
