// Stand-in for SQL Server's client, handing on to SQLite; written from the program's calls.
// Rewrites the T-SQL the program sends into SQL that SQLite runs: a sequence of plain rewrites,
// one for each T-SQL construct the program's SQL uses. Dates are kept as "yyyy-MM-dd HH:mm:ss"
// text (the form Mono.Data.Sqlite writes DateTime parameters in), Guids as text, bits as 1/0.
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal static class TSqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;

        // Text whose parentheses balance; quoted literals are skipped whole.
        internal const string Balanced = @"(?:'[^']*'|[^()']|\((?<open>)|\)(?<-open>))*?(?(open)(?!))";

        // isDateColumn tells whether a column name is declared datetime in the database.
        public static string Translate(string sql, Func<string, bool> isDateColumn)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }

            sql = DropComments(sql);

            // SET DATEFORMAT: dates are always written year first.
            sql = Regex.Replace(sql, @"\bSET\s+DATEFORMAT\s+\w+\s*;?", " ", Options);

            sql = TranslateSchema(sql);

            // A bit compared with 'True'/'False': SQLite keeps bits as 1/0.
            sql = Regex.Replace(sql, @"(?<=(?:\bWHERE|\bAND|\bOR|\bON|\()\s*[\w.\[\]]+\s*(?:=|<>|!=)\s*)'(true|false)'",
                m => m.Groups[1].Value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0", Options);

            // A date-only literal means midnight, which is stored as 'yyyy-MM-dd 00:00:00'.
            sql = Regex.Replace(sql, @"'(\d{4}-\d{2}-\d{2})'", "'$1 00:00:00'");

            // STUFF((SELECT sep + x FROM ... FOR XML PATH('')...), 1, n, ''): the rows' texts joined,
            // less the first n characters.
            sql = Regex.Replace(sql,
                @"\bSTUFF\s*\(\s*\(\s*SELECT\s+(?<expr>" + Balanced + @")\s+FROM\s+(?<from>" + Balanced + @")\s+FOR\s+XML\s+PATH\s*\(\s*''\s*\)\s*(?:,\s*TYPE\s*)?\)\s*(?:\.value\s*\(\s*'[^']*'\s*,\s*'[^']*'\s*\)\s*)?,\s*1\s*,\s*(?<n>\d+)\s*,\s*''\s*\)",
                m => $"substr((SELECT group_concat(v, '') FROM (SELECT {m.Groups["expr"].Value} AS v FROM {m.Groups["from"].Value})), {int.Parse(m.Groups["n"].Value) + 1})",
                Options);

            sql = OuterApply(sql);

            // UPDATE alias SET alias.x = ... FROM table alias JOIN ... WHERE ...: SQLite updates a
            // table by name, so the rows are picked by rowid.
            sql = Regex.Replace(sql,
                @"\bUPDATE\s+(?<a>\w+)\s+SET\s+(?<set>[^;]*?)\s+FROM\s+(?<table>[\w\[\]]+)\s+(?:AS\s+)?\k<a>\b(?<rest>[^;]*)",
                m =>
                {
                    string alias = m.Groups["a"].Value;
                    string table = m.Groups["table"].Value;
                    string set = Regex.Replace(m.Groups["set"].Value, $@"\b{alias}\.", "", Options);
                    return $"UPDATE {table} SET {set} WHERE rowid IN (SELECT {alias}.rowid FROM {table} AS {alias}{m.Groups["rest"].Value})";
                },
                Options);

            // CAST(x AS DATE): the date part, 'yyyy-MM-dd'.
            sql = Regex.Replace(sql, @"\bCAST\s*\((?<x>" + Balanced + @")\s+AS\s+DATE\s*\)", "date(${x})", Options);

            // CONVERT(varchar, x, 23 | 120): a date as 'yyyy-mm-dd' or 'yyyy-mm-dd hh:mi:ss'.
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*N?VARCHAR\s*(?:\(\s*\d+\s*\))?\s*,(?<x>" + Balanced + @"),\s*(?<style>23|120)\s*\)",
                m => $"strftime('{(m.Groups["style"].Value == "23" ? "%Y-%m-%d" : "%Y-%m-%d %H:%M:%S")}', {m.Groups["x"].Value.Trim()})",
                Options);

            // DATEPART(hour, x): the registered DATEPART function takes the part as text.
            sql = Regex.Replace(sql, @"\bDATEPART\s*\(\s*(\w+)\s*,", "DATEPART('$1',", Options);

            // ISNULL((SELECT TOP 1 a.someDate FROM ...), ''): T-SQL gives the first argument's type,
            // and '' read as a datetime is 1900-01-01.
            sql = Regex.Replace(sql,
                @"\bISNULL\s*\(\s*\(\s*SELECT\s+(?:TOP\s*\(?\s*\d+\s*\)?\s*)?(?:\w+\.)?(?<column>\w+)\s+FROM\b" + Balanced + @"\)\s*,\s*''\s*\)",
                m => isDateColumn(m.Groups["column"].Value) ? m.Value.Substring(0, m.Value.LastIndexOf("''", StringComparison.Ordinal)) + "'1900-01-01 00:00:00')" : m.Value,
                Options);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "ifnull(", Options);

            sql = JoinStrings(sql);

            // RIGHT(x, n): SQLite reads RIGHT as a join keyword; substr counts from the end instead.
            sql = Regex.Replace(sql, @"\bRIGHT\s*\((?<x>" + Balanced + @"),(?<n>" + Balanced + @")\)", "substr(${x}, -(${n}))", Options);

            // OFFSET o ROWS FETCH NEXT n ROWS ONLY
            sql = Regex.Replace(sql, @"\bOFFSET\s+(?<o>\S+)\s+ROWS?\s+FETCH\s+(?:NEXT|FIRST)\s+(?<n>\S+)\s+ROWS?\s+ONLY\b", "LIMIT ${n} OFFSET ${o}", Options);

            // A bare column in a select list is named as written, as SQL Server names it (SQLite
            // would give the table's spelling, and Dapper's dynamic rows match names by case).
            sql = Regex.Replace(sql, @"\bSELECT\s+(?<list>(?:'[^']*'|[^()';]|\((?<open>)|\)(?<-open>))*?(?(open)(?!)))\s+FROM\b",
                m => m.Value.Substring(0, m.Groups["list"].Index - m.Index)
                    + string.Join(",", SplitTopLevel(m.Groups["list"].Value).Select(item => PlainColumn.IsMatch(item) ? item + " AS [" + PlainColumn.Match(item).Groups["name"].Value + "]" : item))
                    + m.Value.Substring(m.Groups["list"].Index + m.Groups["list"].Length - m.Index),
                Options);

            return Top(sql);
        }

        private static readonly Regex PlainColumn = new Regex(@"^\s*(?:DISTINCT\s+)?(?:TOP\s*(?:\(\s*\d+\s*\)|\d+)\s+)?(?:\[?\w+\]?\.)?\[?(?<name>[A-Za-z_]\w*)\]?\s*$", Options);

        // CREATE TABLE scripts: GO batches, the dbo schema, (max) lengths, and Guid columns that
        // compare without case like SQL Server's.
        private static string TranslateSchema(string sql)
        {
            if (!Regex.IsMatch(sql, @"\bCREATE\s+TABLE\b", Options))
            {
                return sql;
            }
            sql = Regex.Replace(sql, @"^[ \t]*GO[ \t]*;?[ \t]*\r?$", ";", Options | RegexOptions.Multiline);
            sql = Regex.Replace(sql, @"(?<![\w\]])\[?dbo\]?\.", "", Options);
            sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", Options);
            return Regex.Replace(sql, @"\buniqueidentifier\b(?!\s+COLLATE)", "uniqueidentifier COLLATE NOCASE", Options);
        }

        // OUTER APPLY (SELECT TOP 1 ... FROM t a WHERE ...) x becomes a LEFT JOIN of t on the rowid
        // of that row; OUTER APPLY (SELECT COUNT(*) AS n FROM ...) x puts the subquery where x.n is
        // read.
        private static string OuterApply(string sql)
        {
            var apply = new Regex(@"\bOUTER\s+APPLY\s*\((?<body>" + Balanced + @")\)\s*(?:AS\s+)?(?<alias>\w+)", Options);
            for (Match m = apply.Match(sql); m.Success; m = apply.Match(sql))
            {
                string alias = m.Groups["alias"].Value;
                string body = m.Groups["body"].Value.Trim();
                string before = sql.Substring(0, m.Index);
                string after = sql.Substring(m.Index + m.Length);

                Match top = Regex.Match(body,
                    @"^SELECT\s+TOP\s*\(?\s*1\s*\)?\s+.*?\s+FROM\s+(?<table>[\w\[\]]+)(?<tail>(?:\s+(?:AS\s+)?(?!(?:WHERE|INNER|LEFT|JOIN|ORDER|GROUP)\b)(?<a>\w+))?.*)$",
                    Options);
                if (top.Success)
                {
                    string table = top.Groups["table"].Value;
                    string inner = top.Groups["a"].Success ? top.Groups["a"].Value : table;
                    sql = before + $"LEFT JOIN {table} {alias} ON {alias}.rowid = (SELECT TOP 1 {inner}.rowid FROM {table}{top.Groups["tail"].Value})" + after;
                    continue;
                }

                Match aggregate = Regex.Match(body, @"^SELECT\s+(?<columns>.*?)\s+FROM\s+(?<from>.*)$", Options);
                sql = before + after;
                foreach (string column in SplitTopLevel(aggregate.Groups["columns"].Value))
                {
                    Match named = Regex.Match(column.Trim(), @"^(?<expr>.*?)\s+AS\s+(?<name>\w+)$", Options);
                    string subquery = $"(SELECT {named.Groups["expr"].Value} FROM {aggregate.Groups["from"].Value})";
                    sql = Regex.Replace(sql, $@"\b{alias}\.{named.Groups["name"].Value}\b", _ => subquery, Options);
                }
            }
            return sql;
        }

        // "+" joins strings when an operand is visibly text: a literal, CHAR(), RIGHT(), a date
        // formatted by strftime(), or CAST(... AS VARCHAR).
        private static string JoinStrings(string sql)
        {
            Dictionary<int, int> pairs = MatchParentheses(sql);
            var result = new StringBuilder(sql.Length + 16);
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = EndOfLiteral(sql, i);
                    result.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '+' && (IsTextBefore(sql, i, pairs) || IsTextAfter(sql, i, pairs)))
                {
                    result.Append("||");
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        private static bool IsTextBefore(string sql, int i, Dictionary<int, int> pairs)
        {
            int j = i - 1;
            while (j >= 0 && char.IsWhiteSpace(sql[j])) j--;
            if (j < 0) return false;
            return sql[j] == '\'' || (sql[j] == ')' && pairs.TryGetValue(j, out int open) && IsTextCall(sql, open, j));
        }

        private static readonly Regex NextOperand = new Regex(@"\G\s*(?:(?<literal>')|\w+\s*(?<open>\())", Options);

        private static bool IsTextAfter(string sql, int i, Dictionary<int, int> pairs)
        {
            Match next = NextOperand.Match(sql, i + 1);
            if (!next.Success) return false;
            if (next.Groups["literal"].Success) return true;
            int open = next.Groups["open"].Index;
            return pairs.TryGetValue(open, out int close) && IsTextCall(sql, open, close);
        }

        private static bool IsTextCall(string sql, int open, int close)
        {
            Match name = Regex.Match(sql.Substring(0, open), @"(\w+)\s*$");
            switch (name.Groups[1].Value.ToUpperInvariant())
            {
                case "CHAR":
                case "RIGHT":
                case "STRFTIME":
                    return true;
                case "CAST":
                    return Regex.IsMatch(sql.Substring(open, close - open), @"\bAS\s+N?VARCHAR\b", Options);
                default:
                    return false;
            }
        }

        // SELECT TOP n / TOP (n) ... becomes SELECT ... LIMIT n at the end of that SELECT.
        private static string Top(string sql)
        {
            var top = new Regex(@"\bSELECT\s+(?<distinct>DISTINCT\s+)?TOP\s*(?:\(\s*(?<n>\d+)\s*\)|(?<n>\d+)\b)", Options);
            for (Match m = top.Match(sql); m.Success; m = top.Match(sql))
            {
                int start = m.Index + m.Length;
                int end = EndOfSelect(sql, start);
                sql = sql.Substring(0, m.Index) + "SELECT " + m.Groups["distinct"].Value + sql.Substring(start, end - start)
                    + " LIMIT " + m.Groups["n"].Value + sql.Substring(end);
            }
            return sql;
        }

        // Where the SELECT running at position i ends: the parenthesis closing its subquery, a
        // semicolon, or the end of the text.
        private static int EndOfSelect(string sql, int i)
        {
            int depth = 0;
            for (; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') i = EndOfLiteral(sql, i);
                else if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) return i;
                else if (c == ';' && depth == 0) return i;
            }
            return sql.Length;
        }

        private static List<string> SplitTopLevel(string text)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'') i = EndOfLiteral(text, i);
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        // Each parenthesis mapped to its partner, outside quoted literals.
        private static Dictionary<int, int> MatchParentheses(string sql)
        {
            var pairs = new Dictionary<int, int>();
            var open = new Stack<int>();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') i = EndOfLiteral(sql, i);
                else if (c == '(') open.Push(i);
                else if (c == ')' && open.Count > 0)
                {
                    int o = open.Pop();
                    pairs[o] = i;
                    pairs[i] = o;
                }
            }
            return pairs;
        }

        private static string DropComments(string sql)
        {
            var result = new StringBuilder(sql.Length);
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'')
                {
                    int end = EndOfLiteral(sql, i);
                    result.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    result.Append('\n');
                }
                else
                {
                    result.Append(sql[i]);
                }
            }
            return result.ToString();
        }

        // Index of the quote closing the literal that opens at i (a doubled quote reads as two
        // literals side by side, which is enough for finding the end).
        private static int EndOfLiteral(string sql, int i)
        {
            int end = sql.IndexOf('\'', i + 1);
            return end < 0 ? sql.Length - 1 : end;
        }
    }
}
