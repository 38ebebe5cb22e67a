// Stand-in for SQL Server's client (System.Data.SqlClient), handing on to SQLite through
// Mono.Data.Sqlite; written from the program's calls. The connection string names the SQLite file
// ("Data Source=<file>"); SQL Server keys such as Initial Catalog or User ID are ignored. A file that
// does not exist yet is created and gets the schema script Schema/timetrack.sql.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlConnection : DbConnection
    {
        private string _connectionString;
        private string _file;
        private HashSet<string> _dateColumns;

        internal readonly SqliteConnection Inner = new SqliteConnection();

        static SqlConnection()
        {
            // T-SQL functions the translated SQL still calls by name.
            SqliteFunction.RegisterFunction(typeof(TSqlDatePart));
            SqliteFunction.RegisterFunction(typeof(TSqlYear));
            SqliteFunction.RegisterFunction(typeof(TSqlMonth));
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get => _connectionString;
            set
            {
                _connectionString = value;
                var keys = new DbConnectionStringBuilder { ConnectionString = value };
                _file = keys.ContainsKey("Data Source") ? (string)keys["Data Source"] : "";
                if (!Path.IsPathRooted(_file))
                {
                    _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _file);
                }
                Inner.ConnectionString = "Data Source=" + _file + ";BinaryGUID=False";
            }
        }

        public override string Database => Path.GetFileNameWithoutExtension(_file);

        public override string DataSource => _file;

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        public override void Open()
        {
            bool isNew = !File.Exists(_file) || new FileInfo(_file).Length == 0;
            Inner.Open();
            if (isNew)
            {
                CreateSchema();
            }
        }

        public override void Close() => Inner.Close();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new SqlCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }

        // Whether some table of the database declares a column of that name datetime (read once per
        // connection, when the translator asks).
        internal bool IsDateColumn(string name)
        {
            if (_dateColumns == null)
            {
                _dateColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var command = Inner.CreateCommand())
                {
                    command.CommandText = "SELECT p.name FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table' AND p.type LIKE 'datetime%'";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            _dateColumns.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return _dateColumns.Contains(name);
        }

        // A new database gets the schema script that the data layer copies beside the program
        // (the site keeps its assemblies in bin/).
        private void CreateSchema()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string script = new[] { Path.Combine(baseDir, "Schema", "timetrack.sql"), Path.Combine(baseDir, "bin", "Schema", "timetrack.sql") }
                .FirstOrDefault(File.Exists);
            if (script == null)
            {
                return;
            }

            using (var command = Inner.CreateCommand())
            {
                command.CommandText = TSqlTranslator.Translate(File.ReadAllText(script), _ => false);
                command.ExecuteNonQuery();
            }
        }
    }
}
