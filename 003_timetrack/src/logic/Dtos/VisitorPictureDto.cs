/*
 * Stores one named image for a visitor in VisitorsPicture, as raw bytes under its own Guid key.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsPicture")]
public class VisitorPictureDto
{
    [Key]
    public Guid IdVisitorsPictures { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public string ImageName { get; set; } = string.Empty;

    /// <summary>
    /// Starts as an empty array rather than null.
    /// </summary>
    public byte[] ImageBytes { get; set; } = new byte[0];

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
