namespace time.track.logic.utils
{
    /// <summary>
    /// Marks list rows that carry the employee display columns (IdEmployee, Number, Name,
    /// PhotoUrl, DepartmentName). No code reads them through this interface, so it declares
    /// no members.
    /// </summary>
    public interface IHasEmployeeDisplayInfo
    {
    }
}
