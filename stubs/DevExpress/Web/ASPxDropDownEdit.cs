// Stand-in for DevExpress's drop-down editor, written from the program's calls: a text box whose
// drop-down template is laid out, always open, right after it. The template's controls are
// children of the editor, so FindControl reaches them.
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ASPxDropDownEdit : TextBox, INamingContainer
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(ASPxDropDownEdit))]
        public ITemplate DropDownWindowTemplate { get; set; }

        /// <summary>Client handlers are kept as given; no client script runs them.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DropDownEditClientSideEvents ClientSideEvents { get; } = new DropDownEditClientSideEvents();

        protected override ControlCollection CreateControlCollection()
        {
            return new ControlCollection(this);
        }

        private bool templateInstantiated;

        protected override void CreateChildControls()
        {
            InstantiateTemplate();
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            // The template's controls must exist before view state and posted data are loaded.
            InstantiateTemplate();
        }

        private void InstantiateTemplate()
        {
            if (templateInstantiated || DropDownWindowTemplate == null)
                return;
            templateInstantiated = true;
            // A plain holder (not a naming container), so the template's IDs stay in this editor's
            // scope; a text box itself takes parsed children as text.
            var holder = new Control();
            Controls.Add(holder);
            DropDownWindowTemplate.InstantiateIn(holder);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dropdown-window");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The text box itself has no inner content; the template follows it (see Render).
        }
    }

    public class DropDownEditClientSideEvents
    {
        public string CloseUp { get; set; }
    }
}
