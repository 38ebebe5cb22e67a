using System;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A people-counter reading joined with its device and access zone for the dashboard.
    /// NumberEntryExit and MovimentTypeImg come back as 0 and are filled by the page.
    /// </summary>
    public class DashboardCountPeopleDto {
        public Guid IdCountPeople { get; set; }
        public Guid IdDevices { get; set; }
        public Guid IdAccessZones { get; set; }
        public int EntryValue { get; set; }
        public int ExitValue { get; set; }
        public DateTime RegisterDate { get; set; }
        public int NumberEntryExit { get; set; }
        public string Device { get; set; } = string.Empty;
        public int MovimentTypeImg { get; set; }
        public string Zone { get; set; } = string.Empty;
    }
}
