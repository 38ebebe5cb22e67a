// Stand-in for DevExpress's tree list, written from the program's calls: it binds a flat list whose
// rows point to their parent (KeyFieldName / ParentFieldName), renders the tree as nested lists
// with a check box (selection) or a radio button (focus) per node, and reads both back from the
// post. The chosen keys are kept in view state; the rows are bound again on every request.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxTreeList
{
    public class TreeListNode
    {
        private readonly ASPxTreeList treeList;

        internal TreeListNode(ASPxTreeList treeList, string key, object dataItem)
        {
            this.treeList = treeList;
            Key = key;
            DataItem = dataItem;
        }

        public string Key { get; }

        public object DataItem { get; }

        internal TreeListNode Parent { get; set; }

        internal List<TreeListNode> Children { get; } = new List<TreeListNode>();

        public bool Selected
        {
            get => treeList.SelectedKeys.Contains(Key);
            set => treeList.Select(this, value);
        }

        public void Focus()
        {
            treeList.FocusedKey = Key;
        }
    }

    public class TreeListSettingsBehavior
    {
        public bool AllowFocusedNode { get; set; }
    }

    public class TreeListSettingsSelection
    {
        public bool Enabled { get; set; }

        /// <summary>Selecting a node also selects every node under it.</summary>
        public bool Recursive { get; set; }

        /// <summary>Kept as given; there is no select-all box.</summary>
        public bool AllowSelectAll { get; set; }
    }

    /// <summary>A field shown as the node's text.</summary>
    public class TreeListDataColumn
    {
        public string FieldName { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;
    }

    public class TreeListColumnCollection : Collection<TreeListDataColumn>
    {
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ASPxTreeList : WebControl, IPostBackDataHandler
    {
        private List<TreeListNode> nodes = new List<TreeListNode>();
        private List<TreeListNode> roots = new List<TreeListNode>();

        public ASPxTreeList() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// The name is only stored here and no client object is created under it, unlike
        /// DevExpress, where client script reaches the tree list by this name.
        /// </summary>
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public string KeyFieldName
        {
            get => (string)ViewState["KeyFieldName"] ?? string.Empty;
            set => ViewState["KeyFieldName"] = value;
        }

        public string ParentFieldName
        {
            get => (string)ViewState["ParentFieldName"] ?? string.Empty;
            set => ViewState["ParentFieldName"] = value;
        }

        /// <summary>Bound by DataBind; not kept between requests.</summary>
        [Browsable(false)]
        public object DataSource { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListSettingsBehavior SettingsBehavior { get; } = new TreeListSettingsBehavior();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListSettingsSelection SettingsSelection { get; } = new TreeListSettingsSelection();

        public TreeListNode FocusedNode => nodes.FirstOrDefault(n => n.Key == FocusedKey);

        internal string FocusedKey
        {
            get => (string)ViewState["FocusedKey"];
            set => ViewState["FocusedKey"] = value;
        }

        private HashSet<string> selectedKeys;
        private readonly Dictionary<string, Dictionary<string, TreeListNode>> nodesByField = new Dictionary<string, Dictionary<string, TreeListNode>>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>The selected nodes' keys; written to view state when the page saves it.</summary>
        internal HashSet<string> SelectedKeys => selectedKeys ?? (selectedKeys = new HashSet<string>((string[])ViewState["SelectedKeys"] ?? new string[0]));

        public override void DataBind()
        {
            OnDataBinding(System.EventArgs.Empty);
            nodesByField.Clear();
            nodes = new List<TreeListNode>();
            roots = new List<TreeListNode>();
            var byKey = new Dictionary<string, TreeListNode>();
            foreach (var item in DataItems.Read(DataSource))
            {
                var node = new TreeListNode(this, DataItems.ToKey(DataItems.GetValue(item, KeyFieldName)), item);
                nodes.Add(node);
                byKey[node.Key] = node;
            }
            foreach (var node in nodes)
            {
                var parentKey = DataItems.ToKey(DataItems.GetValue(node.DataItem, ParentFieldName));
                if (parentKey.Length > 0 && parentKey != node.Key && byKey.TryGetValue(parentKey, out var parent))
                {
                    node.Parent = parent;
                    parent.Children.Add(node);
                }
                else
                {
                    roots.Add(node);
                }
            }
            if (SettingsSelection.Recursive)
            {
                foreach (var node in nodes.Where(n => SelectedKeys.Contains(n.Key)).ToList())
                    Select(node, true);
            }
        }

        /// <summary>The selected nodes, in tree order.</summary>
        public List<TreeListNode> GetSelectedNodes()
        {
            var selected = SelectedKeys;
            var result = new List<TreeListNode>();
            void Walk(IEnumerable<TreeListNode> level)
            {
                foreach (var node in level)
                {
                    if (selected.Contains(node.Key))
                        result.Add(node);
                    Walk(node.Children);
                }
            }
            Walk(roots);
            return result;
        }

        /// <summary>The first node whose field reads the same as the value (letter case aside), or null.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            if (!nodesByField.TryGetValue(fieldName, out var index))
            {
                index = new Dictionary<string, TreeListNode>(System.StringComparer.OrdinalIgnoreCase);
                foreach (var node in nodes)
                {
                    string text = DataItems.ToKey(DataItems.GetValue(node.DataItem, fieldName));
                    if (!index.ContainsKey(text))
                        index[text] = node;
                }
                nodesByField[fieldName] = index;
            }
            return index.TryGetValue(DataItems.ToKey(value), out var found) ? found : null;
        }

        /// <summary>Unselects every node; the flag is taken as the callers pass it and changes nothing.</summary>
        public void UnselectAll(bool flag = false)
        {
            SelectedKeys.Clear();
        }

        internal void Select(TreeListNode node, bool selected)
        {
            if (selected)
                SelectedKeys.Add(node.Key);
            else
                SelectedKeys.Remove(node.Key);
            // Recursive selection here only passes the choice down to the children and leaves the
            // parent nodes as they were; in DevExpress a parent's check box also follows its
            // children and shows a mixed state when only some of them are selected.
            if (SettingsSelection.Recursive)
                node.Children.ForEach(child => Select(child, selected));
        }

        protected override object SaveViewState()
        {
            if (selectedKeys != null)
                ViewState["SelectedKeys"] = selectedKeys.ToArray();
            return base.SaveViewState();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            selectedKeys = null;
        }

        private string SelectFieldName => UniqueID + "$sel";

        private string FocusFieldName => UniqueID + "$focus";

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The hidden field tells LoadPostData which inputs were shown, so that an empty choice
            // is read as empty.
            string shown = (SettingsSelection.Enabled ? "s" : "") + (SettingsBehavior.AllowFocusedNode ? "f" : "");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, shown);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            RenderLevel(writer, roots, SelectedKeys);
        }

        private void RenderLevel(HtmlTextWriter writer, List<TreeListNode> level, HashSet<string> selected)
        {
            if (level.Count == 0)
                return;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var node in level)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                if (SettingsSelection.Enabled)
                    RenderInput(writer, "checkbox", SelectFieldName, node.Key, selected.Contains(node.Key));
                if (SettingsBehavior.AllowFocusedNode)
                    RenderInput(writer, "radio", FocusFieldName, node.Key, node.Key == FocusedKey);
                writer.WriteEncodedText(NodeText(node));
                writer.RenderEndTag();
                RenderLevel(writer, node.Children, selected);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private static void RenderInput(HtmlTextWriter writer, string type, string name, string value, bool isChecked)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, value);
            if (isChecked)
                writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        /// <summary>
        /// Every visible column's text is joined with spaces into one label, falling back to the
        /// key when all are empty; DevExpress shows each column in its own cell.
        /// </summary>
        private string NodeText(TreeListNode node)
        {
            var texts = Columns.Where(c => c.Visible)
                .Select(c => DataItems.ToKey(DataItems.GetValue(node.DataItem, c.FieldName)))
                .Where(t => t.Length > 0)
                .ToList();
            return texts.Count > 0 ? string.Join(" ", texts) : node.Key;
        }

        /// <summary>
        /// Selection and focus are taken from the post without a word to the page, because no
        /// change is reported and no event follows; DevExpress raises SelectionChanged and
        /// FocusedNodeChanged on the server.
        /// </summary>
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string shown = postCollection[postDataKey] ?? string.Empty;
            if (shown.Contains("s"))
                selectedKeys = new HashSet<string>(postCollection.GetValues(SelectFieldName) ?? new string[0]);
            if (shown.Contains("f"))
                FocusedKey = postCollection[FocusFieldName];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }
}
