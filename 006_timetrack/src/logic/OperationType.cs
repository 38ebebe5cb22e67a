namespace time.track.logic
{
    /// <summary>
    /// Types of the schedule steps (CoreOperations.OperationType) the statistics run acts on.
    /// </summary>
    public enum OperationType
    {
        // The close of the exit window: once passed, the schedule's day has run and its
        // employees are no longer classified by it.
        Start = 2,

        // The opening of the entry window: while still ahead, the schedule has not begun.
        NotStart = 3
    }
}
