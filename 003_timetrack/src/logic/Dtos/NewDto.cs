namespace time.track.logic.Dtos;

/// <summary>
/// A news item shown on the dashboards between Start and Stop.
/// </summary>
[TableName("News")]
public class NewDto
{
    [Key]
    public Guid IdNews { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// HTML body of the news item.
    /// </summary>
    public string Description { get; set; } = string.Empty;
    public DateTime Start { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime Stop { get; set; } = SharedUtils.GetMinimunDate();
    public Guid IdNewsType { get; set; } = Guid.Empty;

    /// <summary>
    /// Not persisted. Name of the news type, filled for display.
    /// </summary>
    [NotMapped]
    public string NewTypeName { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
