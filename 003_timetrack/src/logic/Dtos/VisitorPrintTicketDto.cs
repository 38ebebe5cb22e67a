/*
 * Printed-ticket row in VisitorsPrintTickets. It ties a ticket number, held as text, to a device
 * and a visitor, and records the print date and int entry and exit flags.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsPrintTickets")]
public class VisitorPrintTicketDto
{
    [Key]
    public Guid IdVisitorsPrintTickets { get; set; } = Guid.NewGuid();

    public string TicketNumber { get; set; } = string.Empty;

    public Guid IdDevices { get; set; } = Guid.Empty;

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public DateTime DatePrint { get; set; } = SharedUtils.GetMinimunDate();

    /// <summary>
    /// AlreadyEnter and AlreadyExit are ints that start at 0, not bools.
    /// </summary>
    public int AlreadyEnter { get; set; } = 0;

    public int AlreadyExit { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
