/*
 * Base for reports, holding the Logic they read through pLogic.
 */
namespace time.track.logic.Reporting
{
    public abstract class ReportBase
    {
        protected readonly Logic pLogic;

        protected ReportBase(Logic logic)
        {
            pLogic = logic;
        }
    }
}
