namespace time.track.logic.Dtos {
    /// <summary>
    /// An entry of EmployeeDetailsDto.ColorsList. No member of it is read or set anywhere yet.
    /// </summary>
    public class ColorDto {
    }
}
