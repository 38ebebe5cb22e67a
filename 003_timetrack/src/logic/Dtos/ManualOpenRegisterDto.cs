/*
 * Maps a row of the ManualOpenRegisters table; a new instance gets a fresh key and CreatedAt of
 * now.
 */
namespace time.track.logic.Dtos;

[TableName("ManualOpenRegisters")]
public class ManualOpenRegisterDto
{
    [Key]
    public Guid IdManualOpenRegisters { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
