// Stand-in for SQL Server's client (Microsoft.ApplicationBlocks.Data.SqlHelper), handing on to
// SQLite; written from the program's calls. Files of the program import this namespace, but none
// calls a member of SqlHelper, so the class only keeps the namespace the imports name.
namespace Microsoft.ApplicationBlocks.Data
{
    internal static class SqlHelper
    {
    }
}
