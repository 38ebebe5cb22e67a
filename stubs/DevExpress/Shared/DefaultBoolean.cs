// Stand-in for DevExpress, written from the program's calls: a three-state flag; Default leaves
// the choice to the control.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
