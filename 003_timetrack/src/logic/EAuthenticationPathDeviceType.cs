namespace time.track.logic
{
    /// <summary>
    /// Role of a device in an authentication path; stored as the type's int id.
    /// </summary>
    public enum EAuthenticationPathDeviceType
    {
        TerminalControl,
        TerminalMoviments
    }
}
