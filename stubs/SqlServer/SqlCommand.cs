// Stand-in for SQL Server's client (System.Data.SqlClient), handing on to SQLite through
// Mono.Data.Sqlite; written from the program's calls. The command the connection hands to Dapper:
// its T-SQL text is translated when it runs, and the SQLite command does the work.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlCommand : DbCommand
    {
        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlConnection _connection;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get => _inner.CommandTimeout;
            set => _inner.CommandTimeout = value;
        }

        public override CommandType CommandType
        {
            get => _inner.CommandType;
            set => _inner.CommandType = value;
        }

        public override bool DesignTimeVisible
        {
            get => _inner.DesignTimeVisible;
            set => _inner.DesignTimeVisible = value;
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get => _inner.UpdatedRowSource;
            set => _inner.UpdatedRowSource = value;
        }

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (SqlConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => _inner.Transaction;
            set => _inner.Transaction = (SqliteTransaction)value;
        }

        public override void Cancel() => _inner.Cancel();

        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Translate();
            return new SqlDataReader(_inner.ExecuteReader(behavior), _inner.CommandText);
        }

        public override int ExecuteNonQuery()
        {
            Translate();
            return _inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            Translate();
            return _inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            Translate();
            _inner.Prepare();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The real SqlCommand sends its text to SQL Server as written, but this one rewrites the
        /// T-SQL for SQLite before every execution, asking the connection which columns hold dates,
        /// while CommandText keeps the untranslated text.
        /// </summary>
        private void Translate() => _inner.CommandText = TSqlTranslator.Translate(CommandText, _connection.IsDateColumn);
    }
}
