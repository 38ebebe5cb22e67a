namespace time.track.portal
{
    /// <summary>
    /// Named by pages through `using static time.track.portal.Components;`. No page calls anything
    /// of it, so it holds nothing.
    /// </summary>
    public static class Components
    {
    }
}
