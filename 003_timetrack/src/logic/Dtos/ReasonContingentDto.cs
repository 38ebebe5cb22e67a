/*
 * Maps a ReasonsContingent row; IdReasons and IdContingent start as Guid.Empty and each new
 * instance draws its own key.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Links a reason to a contingent.
/// </summary>
[TableName("ReasonsContingent")]
public class ReasonContingentDto
{
    [Key]
    public Guid IdReasonsContingent { get; set; } = Guid.NewGuid();

    public Guid IdReasons { get; set; } = Guid.Empty;
    public Guid IdContingent { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
