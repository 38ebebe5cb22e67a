/*
 * Maps the VacationsTypes table: a Guid key made fresh per instance plus created, updated and
 * deleted times.
 */
namespace time.track.logic.Dtos;

[TableName("VacationsTypes")]
public class VacationTypeDto
{
    [Key]
    public Guid IdVacationsTypes { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
