/*
 * Links a user to a sector as a UsersSectors row; IdUsers and IdSectors default to Guid.Empty.
 */
namespace time.track.logic.Dtos;

[TableName("UsersSectors")]
public class UserSectorDto
{
    [Key]
    public Guid IdUsersSectors { get; set; } = Guid.NewGuid();

    public Guid IdUsers { get; set; } = Guid.Empty;
    public Guid IdSectors { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
