namespace time.track.logic.Dtos;

/// <summary>
/// Row of the people count reports: counts of one day (and device) per hour, H0 to H23.
/// </summary>
public class ReportCountPeopleDto
{
    /// <summary>
    /// The day as yyyy-MM-dd text.
    /// </summary>
    public string Date { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
    public int H0 { get; set; } = 0;
    public int H1 { get; set; } = 0;
    public int H2 { get; set; } = 0;
    public int H3 { get; set; } = 0;
    public int H4 { get; set; } = 0;
    public int H5 { get; set; } = 0;
    public int H6 { get; set; } = 0;
    public int H7 { get; set; } = 0;
    public int H8 { get; set; } = 0;
    public int H9 { get; set; } = 0;
    public int H10 { get; set; } = 0;
    public int H11 { get; set; } = 0;
    public int H12 { get; set; } = 0;
    public int H13 { get; set; } = 0;
    public int H14 { get; set; } = 0;
    public int H15 { get; set; } = 0;
    public int H16 { get; set; } = 0;
    public int H17 { get; set; } = 0;
    public int H18 { get; set; } = 0;
    public int H19 { get; set; } = 0;
    public int H20 { get; set; } = 0;
    public int H21 { get; set; } = 0;
    public int H22 { get; set; } = 0;
    public int H23 { get; set; } = 0;
    public int Total { get; set; } = 0;
}
