/*
 * Per-device record of a visitor, mapped to VisitorsInDevice. It links IdVisitors to IdDevices and
 * holds int fields for privilege, enabled state and door data. It also records which credentials
 * are present: password, card, fingerprint, face and palm.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsInDevice")]
public class VisitorInDeviceDto
{
    [Key]
    public Guid IdVisitorsInDevice { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public Guid IdDevices { get; set; } = Guid.Empty;

    public int DoorsInBio { get; set; } = 0;

    public int Privilege { get; set; } = 0;
    /// <summary>
    /// Each Has field and Enable is an int that starts at 0, not a bool.
    /// </summary>
    public int HasPassword { get; set; } = 0;
    public int HasCard { get; set; } = 0;
    public int HasFingerPrint { get; set; } = 0;
    public int HasFace { get; set; } = 0;
    public int HasPalm { get; set; } = 0;
    public int Enable { get; set; } = 0;
    public int Number { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
