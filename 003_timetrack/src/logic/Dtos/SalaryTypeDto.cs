/*
 * Maps a SalaryType row: a name under a Guid key, with created, updated and deleted times.
 */
namespace time.track.logic.Dtos;

[TableName("SalaryType")]
public class SalaryTypeDto
{
    [Key]
    public Guid IdSalaryType { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
