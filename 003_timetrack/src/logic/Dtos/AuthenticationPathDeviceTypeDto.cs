/*
 * Lookup list of authentication path device types. GetData builds a new two-entry list on each
 * call, and each entry pairs an EAuthenticationPathDeviceType value cast to int with a Portuguese
 * display name.
 */
namespace time.track.logic.Dtos;

public class AuthenticationPathDeviceTypeDto
{
    public static List<AuthenticationPathDeviceTypeDto> GetData()
    {
        return new List<AuthenticationPathDeviceTypeDto>
        {
            new AuthenticationPathDeviceTypeDto { Id = (int)EAuthenticationPathDeviceType.TerminalControl,             Name = "Terminal de controlo"},
            new AuthenticationPathDeviceTypeDto { Id = (int)EAuthenticationPathDeviceType.TerminalMoviments,           Name = "Terminal de movimentos"},
        };
    }

    [Key]
    public int Id { get; set; } = (int)EAuthenticationPathDeviceType.TerminalMoviments;
    public string Name { get; set; } = string.Empty;
}
