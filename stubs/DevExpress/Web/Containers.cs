// Stand-in for DevExpress's panels and tab control, written from the program's calls: a callback
// panel is an ASP.NET Panel whose own postbacks raise Callback; a page control shows tabs whose
// contents stay in the form (hidden when not active) and switches tabs by postback.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxCallbackPanel : Panel, IPostBackEventHandler
    {
        /// <summary>
        /// Only stored, unlike DevExpress, where this name becomes the panel's client-side object;
        /// here nothing is rendered for the page's script under it.
        /// </summary>
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public event CallbackEventHandlerBase Callback;

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Callback?.Invoke(this, new CallbackEventArgsBase(eventArgument));
        }
    }

    /// <summary>The controls of one tab page.</summary>
    public class ContentControl : Control
    {
    }

    public class ContentControlCollection : Collection<ContentControl>
    {
    }

    [ParseChildren(true)]
    public class TabPage
    {
        public string Text { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentControlCollection ContentCollection { get; } = new ContentControlCollection();
    }

    public class TabPageCollection : Collection<TabPage>
    {
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ASPxPageControl : WebControl, INamingContainer, IPostBackEventHandler
    {
        public ASPxPageControl() : base(HtmlTextWriterTag.Div)
        {
        }

        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabPageCollection TabPages { get; } = new TabPageCollection();

        public int ActiveTabIndex
        {
            get => (int)(ViewState["ActiveTabIndex"] ?? 0);
            set => ViewState["ActiveTabIndex"] = value;
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            // Tab contents join the control tree before view state and posted data are loaded.
            foreach (var page in TabPages)
            {
                foreach (var content in page.ContentCollection)
                    Controls.Add(content);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "tabs");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (!TabPages[i].Visible)
                    continue;
                if (i == ActiveTabIndex)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "tab active");
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                }
                else
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "tab");
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                }
                writer.WriteEncodedText(TabPages[i].Text);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            for (int i = 0; i < TabPages.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "tab-content");
                if (i != ActiveTabIndex || !TabPages[i].Visible)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                foreach (var content in TabPages[i].ContentCollection)
                    content.RenderControl(writer);
                writer.RenderEndTag();
            }
        }

        /// <summary>
        /// Only ActiveTabIndex changes here, and no event reports the switch, unlike DevExpress,
        /// whose page control raises ActiveTabChanged when the active tab changes.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (int.TryParse(eventArgument, out int index))
                ActiveTabIndex = index;
        }
    }
}
