using System.Data;

namespace time.track.logic
{
    /// <summary>
    /// The auxiliary tables of one user as a DataSet (Parameters.AllAuxTab); each named table is
    /// also reachable through its property.
    /// </summary>
    public class AllAuxTables : DataSet
    {
        /// <summary>
        /// The employees the user may see, as DbMethods.getAllEmployeesDetails returns them.
        /// Setting it replaces the table named "Employees".
        /// </summary>
        public DataTable Employees
        {
            get => Tables["Employees"];
            set
            {
                if (Tables.Contains("Employees"))
                    Tables.Remove("Employees");

                if (value == null)
                    return;

                // A table can belong to one DataSet only, so a table owned elsewhere is copied.
                DataTable table = value.DataSet == null ? value : value.Copy();
                table.TableName = "Employees";
                Tables.Add(table);
            }
        }
    }
}
