/*
 * QR code text issued to a visitor, stored in VisitorsQrCode with its generation date and a Used
 * flag that starts false.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsQrCode")]
public class VisitorQrCodeDto
{
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public string QrCode { get; set; } = string.Empty;

    public DateTime GenerationDate { get; set; } = SharedUtils.GetMinimunDate();

    public bool Used { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
