/*
 * Generic name-and-number record that gets a new Guid key per instance.
 */
namespace time.track.logic.Dtos;

public class GenericDto
{
    public Guid Id { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;

    public int Number { get; set; } = 0;
}
