/*
 * Links a user to a cost center as a UsersCostCenter row; both ids default to Guid.Empty until
 * assigned.
 */
namespace time.track.logic.Dtos;

[TableName("UsersCostCenter")]
public class UserCostCenterDto
{
    [Key]
    public Guid IdUsersCostCenter { get; set; } = Guid.NewGuid();

    public Guid IdUsers { get; set; } = Guid.Empty;
    public Guid IdCostCenter { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
