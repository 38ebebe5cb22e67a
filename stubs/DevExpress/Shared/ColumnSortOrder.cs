// Stand-in for DevExpress, written from the program's calls: the sort order of a grid column.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
