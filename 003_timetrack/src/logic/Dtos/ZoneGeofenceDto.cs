namespace time.track.logic.Dtos;

/// <summary>
/// One vertex of a zone polygon; rows sharing IdPolygons make one shape. For a circle the
/// single row holds the centre as "lat,lon" in Coordinates and the radius in metres.
/// </summary>
[TableName("ZonesGeofences")]
public class ZoneGeofenceDto
{
    /// <summary>
    /// The given SQL names this table's key column "id".
    /// </summary>
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid IdZones { get; set; } = Guid.Empty;
    public Guid IdPolygons { get; set; } = Guid.Empty;
    public string Type { get; set; } = string.Empty;
    public string Coordinates { get; set; } = string.Empty;
    public double Radius { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
