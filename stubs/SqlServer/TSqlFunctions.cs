// Stand-in for SQL Server's client, handing on to SQLite; written from the program's calls.
// T-SQL functions that the program's SQL calls and SQLite lacks, registered on every connection.
// Dates arrive as the "yyyy-MM-dd HH:mm:ss[.fffffff]" text the stand-in stores them in.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    // DATEPART('hour', x) and DATEPART('minute', x); the translator quotes the part name.
    [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class TSqlDatePart : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull) return null;
            DateTime value = TSqlDates.Parse(args[1]);
            switch (args[0].ToString().ToLowerInvariant())
            {
                case "hour": return value.Hour;
                case "minute": return value.Minute;
                default: throw new NotSupportedException("DATEPART " + args[0]);
            }
        }
    }

    [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class TSqlYear : SqliteFunction
    {
        public override object Invoke(object[] args) =>
            args[0] == null || args[0] is DBNull ? null : (object)TSqlDates.Parse(args[0]).Year;
    }

    [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class TSqlMonth : SqliteFunction
    {
        public override object Invoke(object[] args) =>
            args[0] == null || args[0] is DBNull ? null : (object)TSqlDates.Parse(args[0]).Month;
    }

    internal static class TSqlDates
    {
        public static DateTime Parse(object value) => DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
    }
}
