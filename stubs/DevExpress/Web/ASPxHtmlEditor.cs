// Stand-in for DevExpress's HTML editor, written from the program's calls: a multi-line text box
// that edits the HTML source as text. Posting HTML needs request validation off for the page.
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxHtmlEditor
{
    public class ASPxHtmlEditor : TextBox
    {
        public ASPxHtmlEditor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer) => ASPxMemo.RenderUnindented(writer, base.Render);

        public string Html
        {
            get => Text;
            set => Text = value;
        }
    }
}
