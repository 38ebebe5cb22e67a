namespace time.track.logic.Dtos;

/// <summary>
/// A card lent to a visitor and not returned yet, with the visitor it was lent to.
/// </summary>
public class ReturnCardDto
{
    public Guid IdVisitor { get; set; } = Guid.Empty;
    public Guid IdVisitorCardRequisition { get; set; } = Guid.Empty;
    public int Number { get; set; } = 0;
    public string Name { get; set; } = string.Empty;
    public string Company { get; set; } = string.Empty;
    public bool AllowMasterAssociation { get; set; } = false;
    public int Master { get; set; } = 0;
    public string CardNumber { get; set; } = string.Empty;
    public decimal Balance { get; set; } = 0;
    public DateTime RequisitionDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ReturnDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExpiringDate { get; set; } = SharedUtils.GetMinimunDate();
}
