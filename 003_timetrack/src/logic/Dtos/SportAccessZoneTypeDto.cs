namespace time.track.logic.Dtos;

/// <summary>
/// The kinds of a client's sport access to a zone, for the Type combo of the client's zone grid
/// (bound with ValueField "Id", TextField "Name"). Id is the code VisitorSportAccessZoneDto.Type
/// stores: 1 team class, 2 class, 3 price, 4 entries. Not stored.
/// </summary>
public class SportAccessZoneTypeDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Builds a new list on each call with the display names of the kinds.
    /// </summary>
    public static List<SportAccessZoneTypeDto> GetData()
    {
        return new List<SportAccessZoneTypeDto>
        {
            new SportAccessZoneTypeDto { Id = 1, Name = "Aulas de equipa" },
            new SportAccessZoneTypeDto { Id = 2, Name = "Aulas" },
            new SportAccessZoneTypeDto { Id = 3, Name = "Preço" },
            new SportAccessZoneTypeDto { Id = 4, Name = "Entradas" },
        };
    }
}
