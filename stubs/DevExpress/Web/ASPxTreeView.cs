// Stand-in for DevExpress's tree view, written from the program's calls: nested lists of nodes with
// a check box each. The nodes are kept in view state and their checks are read from the post.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    [ParseChildren(true)]
    public class TreeViewNode
    {
        public TreeViewNode()
        {
        }

        public TreeViewNode(string text) : this(text, string.Empty)
        {
        }

        public TreeViewNode(string text, string name)
        {
            Text = text;
            Name = name;
        }

        public string Text { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public bool Checked { get; set; }

        /// <summary>Kept as state; every node is shown open.</summary>
        public bool Expanded { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeViewNodeCollection Nodes { get; } = new TreeViewNodeCollection();
    }

    public class TreeViewNodeCollection : List<TreeViewNode>
    {
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ASPxTreeView : WebControl, IPostBackDataHandler
    {
        public ASPxTreeView() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// The name is only stored here and no client object is created under it, unlike
        /// DevExpress, where client script reaches the tree view by this name.
        /// </summary>
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeViewNodeCollection Nodes { get; } = new TreeViewNodeCollection();

        private string CheckFieldName => UniqueID + "$n";

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The hidden field makes every postback reach LoadPostData, even with nothing checked.
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            RenderNodes(writer, Nodes, string.Empty);
        }

        private void RenderNodes(HtmlTextWriter writer, TreeViewNodeCollection nodes, string path)
        {
            if (nodes.Count == 0)
                return;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < nodes.Count; i++)
            {
                string nodePath = path + i;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                // Every node gets a check box in this stub, whereas DevExpress shows the boxes
                // only when AllowCheckNodes is turned on.
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, CheckFieldName);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, nodePath);
                if (nodes[i].Checked)
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.WriteEncodedText(nodes[i].Text);
                writer.RenderEndTag();
                RenderNodes(writer, nodes[i].Nodes, nodePath + "_");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            var checkedPaths = new HashSet<string>(postCollection.GetValues(CheckFieldName) ?? new string[0]);
            ApplyChecks(Nodes, string.Empty, checkedPaths);
            return false;
        }

        /// <summary>
        /// Checks are written onto the nodes without being reported as a change, so no server event
        /// follows; DevExpress raises CheckedChanged for the tree view.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }

        private static void ApplyChecks(TreeViewNodeCollection nodes, string path, HashSet<string> checkedPaths)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                nodes[i].Checked = checkedPaths.Contains(path + i);
                ApplyChecks(nodes[i].Nodes, path + i + "_", checkedPaths);
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), SaveNodes(Nodes));
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            Nodes.Clear();
            LoadNodes(Nodes, (object[])pair.Second);
        }

        private static object[] SaveNodes(TreeViewNodeCollection nodes)
        {
            var saved = new object[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                saved[i] = new object[] { nodes[i].Text, nodes[i].Name, nodes[i].Checked, nodes[i].Expanded, SaveNodes(nodes[i].Nodes) };
            return saved;
        }

        private static void LoadNodes(TreeViewNodeCollection nodes, object[] saved)
        {
            foreach (object[] state in saved)
            {
                var node = new TreeViewNode((string)state[0], (string)state[1]) { Checked = (bool)state[2], Expanded = (bool)state[3] };
                LoadNodes(node.Nodes, (object[])state[4]);
                nodes.Add(node);
            }
        }
    }
}
