using System.Collections;

namespace time.track.logic
{
    /// <summary>
    /// Orders CoreOperations by their time, for sorting the ArrayList of operations.
    /// </summary>
    public class OperationComparer : IComparer
    {
        private readonly SortDirection direction;

        public OperationComparer(SortDirection direction)
        {
            this.direction = direction;
        }

        public int Compare(object x, object y)
        {
            int result = ((CoreOperations)x).OperationTime.CompareTo(((CoreOperations)y).OperationTime);
            return direction == SortDirection.Asc ? result : -result;
        }
    }
}
