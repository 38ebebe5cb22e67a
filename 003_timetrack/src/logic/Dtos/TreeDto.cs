namespace time.track.logic.Dtos;

/// <summary>
/// A node of the selection tree (department, employee, plate type, ...). Not stored; FatherId is
/// null for a root node.
/// </summary>
public class TreeDto
{
    public Guid Id { get; set; } = Guid.Empty;
    public Guid? FatherId { get; set; } = null;
    public string FatherName { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Number { get; set; } = string.Empty;
    public string RhNumber { get; set; } = string.Empty;
    public time.track.utils.Enums.TreeChildType Type { get; set; }
}
