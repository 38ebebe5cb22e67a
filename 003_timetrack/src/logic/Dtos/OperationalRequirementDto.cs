/*
 * Maps an OperationalRequirements row that has only a Guid key and its three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("OperationalRequirements")]
public class OperationalRequirementDto
{
    [Key]
    public Guid IdOperationalRequirements { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
