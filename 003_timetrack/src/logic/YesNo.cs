namespace time.track.logic
{
    /// <summary>
    /// Yes as stored in the 0/1 flag columns of reasons and employees.
    /// </summary>
    public enum YesNo
    {
        Yes = 1
    }

    /// <summary>
    /// Same flag value under the name the day calculation uses.
    /// </summary>
    public enum YesNoEnum
    {
        Yes = 1
    }
}
