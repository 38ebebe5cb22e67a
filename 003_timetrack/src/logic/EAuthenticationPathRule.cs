namespace time.track.logic
{
    /// <summary>
    /// Rules an authentication path can enforce; stored as the rule's int id.
    /// </summary>
    public enum EAuthenticationPathRule
    {
        Order,
        EvenMoviments,
        ExitMoviments
    }
}
