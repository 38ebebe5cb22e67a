/*
 * Holds one instance of each of four report classes. All four are created once in the constructor
 * with the same Logic, so callers reach every report through this one object.
 */
namespace time.track.logic.Reporting
{
    public class ReportsManager
    {
        private readonly Logic _logic;

        public AbsenceReport Absence { get; }
        public EmployeeReport Employee { get; }
        public TaskManagementReport TaskManagement { get; }
        public WorkResumeReport WorkResume { get; }

        public ReportsManager(Logic logic)
        {
            _logic = logic;

            Absence = new AbsenceReport(_logic);
            Employee = new EmployeeReport(_logic);
            TaskManagement = new TaskManagementReport(_logic);
            WorkResume = new WorkResumeReport(_logic);
        }
    }
}
