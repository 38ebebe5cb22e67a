// Stand-in for SQL Server's client (System.Data.SqlClient), handing on to SQLite through
// Mono.Data.Sqlite; written from the program's calls. The reader the command hands to Dapper. SQLite
// types a computed column (one with no declared type) row by row: one SUM gives 300 as an integer
// and 1000.5 as a real, ISNULL(text, 0) gives text or 0. Dapper builds its conversion of a column
// from the type the reader tells before the first row, so here a computed column keeps the type of
// its first row (integers widened to double) and later values are given in that type. A column the
// query names for a COUNT is an int, as in SQL Server.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlDataReader : DbDataReader
    {
        private readonly SqliteDataReader _inner;
        private Type[] _types;
        private bool[] _computed;
        private readonly HashSet<string> _counts;

        public SqlDataReader(SqliteDataReader inner, string sql)
        {
            _inner = inner;
            // "COUNT(...) AS name" or "(SELECT COUNT(...) FROM ...) AS name"
            _counts = new HashSet<string>(Regex.Matches(sql ?? "",
                    @"(?:\bCOUNT\s*\(" + TSqlTranslator.Balanced + @"\)|\(\s*SELECT\s+COUNT\s*\(" + TSqlTranslator.Balanced + @"\)" + TSqlTranslator.Balanced + @"\))\s+AS\s+\[?(?<name>\w+)",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline)
                .Cast<Match>().Select(m => m.Groups["name"].Value), StringComparer.OrdinalIgnoreCase);
        }

        public override Type GetFieldType(int ordinal)
        {
            if (_types == null)
            {
                _types = new Type[_inner.FieldCount];
                _computed = new bool[_inner.FieldCount];
                for (int i = 0; i < _types.Length; i++)
                {
                    _computed[i] = _inner.GetDataTypeName(i) == "";
                    _types[i] = _inner.GetFieldType(i);
                    if (_computed[i] && _counts.Contains(_inner.GetName(i)))
                    {
                        _types[i] = typeof(int);
                    }
                    else if (_computed[i] && _types[i] == typeof(long))
                    {
                        _types[i] = typeof(double);
                    }
                }
            }
            return _types[ordinal];
        }

        public override object GetValue(int ordinal)
        {
            object value = _inner.GetValue(ordinal);
            Type type = GetFieldType(ordinal);
            if (!_computed[ordinal] || (!(value is long) && !(value is double)))
            {
                return value;
            }
            if (type == typeof(double))
            {
                return Convert.ToDouble(value);
            }
            if (type == typeof(int))
            {
                return Convert.ToInt32(value);
            }
            return type == typeof(string) ? Convert.ToString(value, CultureInfo.InvariantCulture) : value;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public override bool NextResult()
        {
            _types = null;
            return _inner.NextResult();
        }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => _inner.Depth;
        public override int FieldCount => _inner.FieldCount;
        public override bool HasRows => _inner.HasRows;
        public override bool IsClosed => _inner.IsClosed;
        public override int RecordsAffected => _inner.RecordsAffected;
        public override bool GetBoolean(int ordinal) => _inner.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => _inner.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => _inner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => _inner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => _inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => _inner.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => _inner.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override float GetFloat(int ordinal) => _inner.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => _inner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => _inner.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => _inner.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => _inner.GetInt64(ordinal);
        public override string GetName(int ordinal) => _inner.GetName(ordinal);
        public override int GetOrdinal(string name) => _inner.GetOrdinal(name);
        /// <summary>
        /// SQL Server's client reports no key information for a plain query, so a DataTable loaded
        /// from a join gets no unique constraints; SQLite's key flags are cleared to match. SQLite
        /// also reports a key column of an outer-joined table as not nullable, where SQL Server
        /// gives the query's column as nullable, so the columns are loaded as nullable.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            var schema = _inner.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
            {
                if (schema.Columns.Contains("IsKey")) row["IsKey"] = false;
                if (schema.Columns.Contains("IsUnique")) row["IsUnique"] = false;
                if (schema.Columns.Contains("AllowDBNull")) row["AllowDBNull"] = true;
            }
            return schema;
        }
        public override string GetString(int ordinal) => _inner.GetString(ordinal);
        public override bool IsDBNull(int ordinal) => _inner.IsDBNull(ordinal);
        public override bool Read() => _inner.Read();
        public override void Close() => _inner.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
