using time.track.utils.Enums;

namespace time.track.logic.Dtos;

/// <summary>
/// A clock or access movement of an employee. Most defaults match the optional arguments of
/// Core.AddMovementDto.
/// </summary>
[TableName("Moviments")]
public class MovementDto
{
    [Key]
    public Guid IdMoviments { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Day, Month and Year repeat the parts of Date.
    /// </summary>
    public int Day { get; set; } = 0;
    public int Month { get; set; } = 0;
    public int Year { get; set; } = 0;
    /// <summary>
    /// When the row was added, as opposed to Date, the time of the movement.
    /// </summary>
    public DateTime DateAdd { get; set; } = DateTime.Now;
    public Guid MovimentType { get; set; } = Guid.Empty;
    public Guid Device { get; set; } = Guid.Empty;
    public Guid IdUser { get; set; } = Guid.Empty;
    public Guid? IdUserJust { get; set; }
    public Guid IdDoor { get; set; } = Guid.Empty;
    public Guid IdMovimentsDirection { get; set; } = Guid.Empty;
    public Guid? IdZones { get; set; }
    public Guid IdTaskManagement { get; set; } = Guid.Empty;
    public string Photo { get; set; } = string.Empty;
    public bool Ignored { get; set; } = false;
    public bool ManualyClassified { get; set; } = false;
    public string Justification { get; set; } = string.Empty;
    public string JustificationObs { get; set; } = string.Empty;
    public string WorkCode { get; set; } = "0";
    public int AprovmentLevel { get; set; } = 1;
    public int InsertType { get; set; } = 0;
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public int AutomaticInOut { get; set; } = 0;
    /// <summary>
    /// A NULL in the table counts as approved, so a new movement starts approved.
    /// </summary>
    public bool Approved { get; set; } = true;
    public bool ApprovedBySuperior { get; set; } = true;
    public string InfoString { get; set; } = string.Empty;
    public int DoorID { get; set; } = -1;
    public bool IsTimeMoviment { get; set; } = true;
    public bool IsAccessMoviment { get; set; } = false;
    public int EventType { get; set; } = -1;
    public string DescriptionA { get; set; } = string.Empty;
    public string DescriptionB { get; set; } = string.Empty;
    public string DescriptionC { get; set; } = string.Empty;
    public string DescriptionD { get; set; } = string.Empty;
    public string DescriptionE { get; set; } = string.Empty;
    public bool IgnoreToBreakTime { get; set; } = false;
    public string StreetName { get; set; } = string.Empty;
    public bool SentToEticadata { get; set; } = false;
    public bool DriveMovement { get; set; } = false;
    public bool Exported { get; set; } = false;
    public MovementSource MovementSource { get; set; }

    /// <summary>
    /// Not persisted. Set while a day is processed so the effective-hours count skips the movement.
    /// </summary>
    [NotMapped]
    public bool IgnoreMove { get; set; } = false;

    /// <summary>
    /// Shallow copy; the fields are all values or strings.
    /// </summary>
    public MovementDto Clone()
    {
        return (MovementDto)MemberwiseClone();
    }

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
