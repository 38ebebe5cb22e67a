namespace time.track.logic
{
    /// <summary>
    /// What the licence allows one application, as the licence client returns it
    /// (Licence.GetLicenceInfo / GetLicenceInfoCloud).
    /// </summary>
    public class TimeTrackPermitions
    {
        /// <summary>
        /// Name of the licensed edition, shown in the licence-limit messages.
        /// </summary>
        public string AppVersionName { get; set; } = string.Empty;
    }
}
