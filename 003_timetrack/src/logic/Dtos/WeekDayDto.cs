using System.Globalization;

namespace time.track.logic.Dtos;

/// <summary>
/// A day of the week for the day pickers (bound with ValueField "Id", TextField "Name"). Id is the
/// code the day lists store: 1 Sunday to 7 Saturday. Not stored.
/// </summary>
public class WeekDayDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// The seven days, Monday first, named in the current culture.
    /// </summary>
    public static List<WeekDayDto> GetData()
    {
        DayOfWeek[] order = { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
        return order.Select(day => new WeekDayDto { Id = (int)day + 1, Name = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day) }).ToList();
    }
}
