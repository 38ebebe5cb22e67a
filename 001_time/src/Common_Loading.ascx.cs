using System.Web.UI;

/// <summary>
/// The busy indicator pages place as Loading1 (Common/Loading.ascx). No page calls into it, so it
/// has no members.
/// </summary>
public partial class Common_Loading : UserControl
{
}
