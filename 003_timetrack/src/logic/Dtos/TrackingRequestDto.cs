namespace time.track.logic.Dtos;

/// <summary>
/// Approval trail of one request (IdGeneral is the id of the requested record, TypeOfTracking
/// its kind). The IdEmployees...ApprovedRejected and IdEmployeesDeleted fields hold ids joined
/// with ";"; ApprovedRejected and Deleted hold "true" or "false" as text.
/// </summary>
[TableName("TrackingRequests")]
public class TrackingRequestDto
{
    [Key]
    public Guid IdTrackingRequests { get; set; } = Guid.NewGuid();

    public string TypeOfTracking { get; set; } = string.Empty;
    public Guid IdGeneral { get; set; } = Guid.Empty;
    public Guid IdEmployeesRequest { get; set; } = Guid.Empty;
    public Guid IdEmployeesWhoMadeTheRequest { get; set; } = Guid.Empty;
    public DateTime DateRequest { get; set; } = SharedUtils.GetMinimunDate();

    public string ApprovedRejected { get; set; } = string.Empty;
    public string IdEmployeesApprovedRejected { get; set; } = string.Empty;
    public DateTime DateApprovedRejected { get; set; } = SharedUtils.GetMinimunDate();

    public string Deleted { get; set; } = string.Empty;
    public string IdEmployeesDeleted { get; set; } = string.Empty;
    public DateTime DateDeleted { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
