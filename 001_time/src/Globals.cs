/// <summary>
/// Reads the site's database settings file (AppDatabase.txt). The file is plain text, one line of
/// fields split by '|': an unused field, the database name, whether the portal runs in the cloud
/// (True/False), an unused field, and the licence text ("" when no licence was issued); e.g.
/// "local|timetrack|False||".
/// </summary>
public static class Globals
{
    /// <summary>
    /// The settings line of the file's text: the text itself, less surrounding white space and line
    /// ends. The file is kept plain, so nothing is decoded; serverPath is not needed for that.
    /// </summary>
    public static string Decode(string text, string serverPath)
    {
        return text.Trim();
    }
}
