using System.Drawing;
using Newtonsoft.Json;

namespace time.track.logic.Dtos;

/// <summary>
/// A rule of a service roster, shown with its own colours when it is broken.
/// </summary>
[TableName("ScalesServicesRules")]
public class ScaleServiceRuleDto
{
    [Key]
    public Guid IdScalesServicesRules { get; set; } = Guid.NewGuid();

    public Guid IdScalesServices { get; set; } = Guid.Empty;
    public Guid IdScalesRules { get; set; } = Guid.Empty;
    /// <summary>
    /// The rule values separated by '|', e.g. "5|2".
    /// </summary>
    public string Restrictions { get; set; } = string.Empty;

    /// <summary>
    /// First and second value of Restrictions; setting one rewrites Restrictions.
    /// </summary>
    [NotMapped]
    public string Restriction1
    {
        get { return GetRestriction(0); }
        set { SetRestriction(0, value); }
    }

    [NotMapped]
    public string Restriction2
    {
        get { return GetRestriction(1); }
        set { SetRestriction(1, value); }
    }

    public string BackColor { get; set; } = "White";
    public string TextColor { get; set; } = "Black";

    [NotMapped]
    [JsonIgnore]
    public Color BackColorAsColor
    {
        get { return SharedUtils.ConvertToColor(BackColor); }
        set { BackColor = SharedUtils.ConvertToString(value); }
    }

    [NotMapped]
    [JsonIgnore]
    public Color TextColorAsColor
    {
        get { return SharedUtils.ConvertToColor(TextColor); }
        set { TextColor = SharedUtils.ConvertToString(value); }
    }

    private string GetRestriction(int index)
    {
        var parts = (Restrictions ?? string.Empty).Split('|');
        return index < parts.Length ? parts[index] : string.Empty;
    }

    /// <summary>
    /// Missing values before index are filled with "0".
    /// </summary>
    private void SetRestriction(int index, string value)
    {
        var parts = string.IsNullOrEmpty(Restrictions) ? new List<string>() : Restrictions.Split('|').ToList();
        while (parts.Count <= index)
            parts.Add("0");
        parts[index] = value ?? string.Empty;
        Restrictions = string.Join("|", parts);
    }

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
