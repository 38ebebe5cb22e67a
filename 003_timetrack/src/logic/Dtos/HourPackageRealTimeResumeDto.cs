/*
 * Maps a row of the HoursPackageRealTimeResume table, holding just a Guid key generated at
 * construction and three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("HoursPackageRealTimeResume")]
public class HourPackageRealTimeResumeDto
{
    [Key]
    public Guid IdHoursPackageRealTimeResume { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
