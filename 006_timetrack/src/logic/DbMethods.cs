using System;
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace time.track.logic
{
    /// <summary>
    /// The program's DataTable-based queries (legacy access beside DataLayerDtos). Each method is
    /// one parameterised query over the schema in 002_DataLayer/Schema.
    /// </summary>
    public partial class DbMethods
    {
        private readonly Logic _logic;

        public DbMethods(Logic logic, string connectionString)
        {
            _logic = logic;
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        /// <summary>
        /// Runs a query and returns its rows; values go in as Dapper parameters (@name).
        /// </summary>
        private DataTable Select(string sql, object parameters = null)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var table = new DataTable();
                table.Load(connection.ExecuteReader(sql, parameters));
                return table;
            }
        }

        private int Execute(string sql, object parameters = null)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Execute(sql, parameters);
            }
        }

        private T Scalar<T>(string sql, object parameters = null)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.ExecuteScalar<T>(sql, parameters);
            }
        }

        /// <summary>
        /// A list written as quoted ids ("'a', 'b'") or plain ids ("a;b") as separate values, so it
        /// can go in as a Dapper list parameter (IN @ids).
        /// </summary>
        private static string[] SplitQuotedIds(string list)
        {
            return (list ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim().Trim('\'').Replace("''", "'"))
                .Where(x => x != "")
                .ToArray();
        }
    }
}
