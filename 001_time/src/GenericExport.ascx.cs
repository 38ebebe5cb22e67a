using System.Web.UI;

/// <summary>
/// The export bar the list pages declare as btnExport. No page calls into it, so it has no members.
/// </summary>
public partial class GenericExport : UserControl
{
}
