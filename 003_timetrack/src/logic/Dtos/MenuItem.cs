namespace time.track.logic.Dtos
{
    /// <summary>
    /// An option of the portal menus held in EmployeeDetailsDto. No code reads or sets any of its
    /// values yet, so it has no members.
    /// </summary>
    public class MenuItem
    {
    }
}
