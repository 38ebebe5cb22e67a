/*
 * Maps a TaskManagementEmployeesOrMachinesMovements row recording who worked, who started and who
 * finished, with its start and end times.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Time spent on a task by an employee or machine, open until Done is set.
/// </summary>
[TableName("TaskManagementEmployeesOrMachinesMovements")]
public class TaskManagementEmployeeOrMachineMovementDto
{
    [Key]
    public Guid IdTaskManagementEmployeesOrMachinesMovements { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    /// <summary>
    /// The starter and the finisher are held apart from IdEmployees, so one person can open the
    /// movement and another close it.
    /// </summary>
    public Guid IdEmployeesThatStarted { get; set; } = Guid.Empty;
    public Guid IdEmployeesThatFinished { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public bool Done { get; set; } = false;
    public bool OnBreak { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
