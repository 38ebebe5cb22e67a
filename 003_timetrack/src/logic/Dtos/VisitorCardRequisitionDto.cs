namespace time.track.logic.Dtos;

/// <summary>
/// A card lent to a visitor. ReturnDate stays null while the card is out.
/// </summary>
[TableName("VisitorCardRequisition")]
public class VisitorCardRequisitionDto
{
    [Key]
    public Guid IdVisitorCardRequisition { get; set; } = Guid.NewGuid();

    public Guid IdVisitor { get; set; } = Guid.Empty;
    public Guid IdCardProfile { get; set; } = Guid.Empty;
    public Guid IdDevicesType { get; set; } = Guid.Empty;
    public string CardNumber { get; set; } = string.Empty;
    public string OriginalNumber { get; set; } = string.Empty;
    public DateTime ExpiringDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime RequisitionDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime? ReturnDate { get; set; } = null;

    /// <summary>
    /// Kept as text, e.g. "0" for a new card.
    /// </summary>
    public string Balance { get; set; } = string.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
