/*
 * Single-column row for VisitorsPrintTicketsLastNumber that holds only ticket number text and
 * declares no key.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsPrintTicketsLastNumber")]
public class VisitorPrintTicketLastNumberDto
{
    public string TicketNumber { get; set; } = string.Empty;
}
