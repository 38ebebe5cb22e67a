/*
 * Lookup list of authentication path rules. GetData returns a freshly built list of three entries,
 * and each entry is an EAuthenticationPathRule value cast to int with a Portuguese label.
 */
namespace time.track.logic.Dtos;

public class AuthenticationPathRuleDto
{
    public static List<AuthenticationPathRuleDto> GetData()
    {
        return new List<AuthenticationPathRuleDto>
        {
            new AuthenticationPathRuleDto { Id = (int)EAuthenticationPathRule.Order,            Name = "Ordem" },

            new AuthenticationPathRuleDto { Id = (int)EAuthenticationPathRule.EvenMoviments,    Name = "Movimentos pares" },

            new AuthenticationPathRuleDto { Id = (int)EAuthenticationPathRule.ExitMoviments,   Name = "Movimentos de saída" },
        };
    }

    [Key]
    public int Id { get; set; } = (int)EAuthenticationPathRule.EvenMoviments;
    public string Name { get; set; } = string.Empty;
}
