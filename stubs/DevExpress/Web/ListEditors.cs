// Stand-in for DevExpress list editors, written from the program's calls: a combo box (select), a
// list box (multi-select) and a radio list. They are ASP.NET data-bound controls with items of
// their own (ListEditItem values are objects, which ListItem cannot hold); the items are kept in
// view state and the choice is read back from the post.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    /// <summary>One item of a list editor. After a postback its value comes back as text (or as the list box's ValueType).</summary>
    public class ListEditItem
    {
        private object value;

        public ListEditItem()
        {
        }

        internal ListEditItem(string text, object value)
        {
            Text = text;
            this.value = value;
        }

        internal ListEditItemCollection Owner { get; set; }

        public string Text { get; set; } = string.Empty;

        public object Value
        {
            get => value is string text && Owner?.ValueType != null ? Owner.FromText(text) : value;
            set => this.value = value;
        }

        public bool Selected { get; set; }

        /// <summary>The value as it is written into the page and read from the post.</summary>
        internal string ValueText => ListEditItemCollection.ToText(value);
    }

    public class ListEditItemCollection : Collection<ListEditItem>
    {
        private readonly System.Func<System.Type> valueType;

        internal ListEditItemCollection(System.Func<System.Type> valueType)
        {
            this.valueType = valueType;
        }

        internal System.Type ValueType => valueType?.Invoke();

        public ListEditItem Add(string text)
        {
            return Add(text, text);
        }

        public ListEditItem Add(string text, object value)
        {
            var item = new ListEditItem(text, value);
            Add(item);
            return item;
        }

        /// <summary>Adds each element: ListEditItems as they are, anything else as both text and value.</summary>
        public void AddRange(IEnumerable values)
        {
            foreach (var value in values)
            {
                if (value is ListEditItem item)
                    Add(item);
                else
                    Add(System.Convert.ToString(value, CultureInfo.CurrentCulture), value);
            }
        }

        /// <summary>The first item whose value reads the same as the given one (letter case aside), or null.</summary>
        public ListEditItem FindByValue(object value)
        {
            string text = ToText(value);
            return this.FirstOrDefault(i => string.Equals(i.ValueText, text, System.StringComparison.OrdinalIgnoreCase));
        }

        public int IndexOfText(string text)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Text == text)
                    return i;
            }
            return -1;
        }

        protected override void InsertItem(int index, ListEditItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ListEditItem item)
        {
            item.Owner = this;
            base.SetItem(index, item);
        }

        internal static string ToText(object value)
        {
            return System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        internal object FromText(string text)
        {
            var type = ValueType;
            if (type == null || type == typeof(string) || text.Length == 0)
                return text;
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        internal object SaveState()
        {
            return new object[]
            {
                this.Select(i => i.Text).ToArray(),
                this.Select(i => i.ValueText).ToArray(),
                this.Select(i => i.Selected).ToArray()
            };
        }

        internal void LoadState(object state)
        {
            var saved = (object[])state;
            var texts = (string[])saved[0];
            var values = (string[])saved[1];
            var selected = (bool[])saved[2];
            Clear();
            for (int i = 0; i < texts.Length; i++)
                Add(new ListEditItem(texts[i], values[i]) { Selected = selected[i] });
        }
    }

    /// <summary>
    /// What the list editors share: items, binding through TextField and ValueField, and reading
    /// the choice from the post (SelectedIndexChanged follows a change; AutoPostBack posts at once).
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class ASPxListEdit : DataBoundControl, IPostBackDataHandler
    {
        private ListEditItemCollection items;

        /// <summary>
        /// Only kept in view state and never rendered, so no client-side object of this name
        /// exists; DevExpress creates one under this name for the editor's client script.
        /// </summary>
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public string TextField
        {
            get => (string)ViewState["TextField"] ?? string.Empty;
            set => ViewState["TextField"] = value;
        }

        public string ValueField
        {
            get => (string)ViewState["ValueField"] ?? string.Empty;
            set => ViewState["ValueField"] = value;
        }

        public bool AutoPostBack
        {
            get => (bool)(ViewState["AutoPostBack"] ?? false);
            set => ViewState["AutoPostBack"] = value;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListEditItemCollection Items => items ?? (items = new ListEditItemCollection(ItemValueType));

        public event System.EventHandler SelectedIndexChanged;

        /// <summary>The type posted values are read back as; null keeps them as text.</summary>
        internal virtual System.Func<System.Type> ItemValueType => null;

        internal abstract bool MultipleSelection { get; }

        internal int FirstSelectedIndex
        {
            get
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Selected)
                        return i;
                }
                return -1;
            }
        }

        internal void SelectOnly(ListEditItem item)
        {
            foreach (var other in Items)
                other.Selected = false;
            if (item != null)
                item.Selected = true;
        }

        /// <summary>Items take the bound data's typed values; choices made before binding are kept where the same values come back.</summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            if (data == null)
                return;
            var selected = new System.Collections.Generic.HashSet<string>(Items.Where(i => i.Selected).Select(i => i.ValueText), System.StringComparer.OrdinalIgnoreCase);
            Items.Clear();
            foreach (var dataItem in data)
            {
                object value = ValueField.Length > 0 ? DataBinder.GetPropertyValue(dataItem, ValueField) : dataItem;
                object text = TextField.Length > 0 ? DataBinder.GetPropertyValue(dataItem, TextField) : value;
                var item = Items.Add(System.Convert.ToString(text, CultureInfo.CurrentCulture), value);
                item.Selected = selected.Contains(item.ValueText) && (MultipleSelection || FirstSelectedIndex < 0);
            }
        }

        protected virtual void OnSelectedIndexChanged(System.EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // Nothing is posted when nothing is chosen, so the next postback is asked to call LoadPostData anyway.
            if (Page != null && IsEnabled)
                Page.RegisterRequiresPostBack(this);
        }

        protected string PostBackScript => AutoPostBack ? Page.ClientScript.GetPostBackEventReference(this, string.Empty) : null;

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            var posted = new System.Collections.Generic.HashSet<string>(postCollection.GetValues(UniqueID) ?? new string[0]);
            bool changed = false;
            bool found = false;
            foreach (var item in Items)
            {
                bool selected = posted.Contains(item.ValueText) && (MultipleSelection || !found);
                found |= selected;
                changed |= item.Selected != selected;
                item.Selected = selected;
            }
            return changed;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            OnSelectedIndexChanged(System.EventArgs.Empty);
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Items.SaveState());
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            Items.LoadState(pair.Second);
        }

        internal static void RenderOption(HtmlTextWriter writer, string value, string text, bool selected)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Value, value);
            if (selected)
                writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
        }
    }

    public delegate void CallbackEventHandlerBase(object source, CallbackEventArgsBase e);

    public class CallbackEventArgsBase : System.EventArgs
    {
        public CallbackEventArgsBase(string parameter)
        {
            Parameter = parameter;
        }

        public string Parameter { get; }
    }

    /// <summary>
    /// A drop-down list that may have nothing chosen (an empty first option is shown then). A
    /// postback aimed at the box with a non-empty argument raises Callback with it.
    /// </summary>
    public class ASPxComboBox : ASPxListEdit, IPostBackEventHandler
    {
        internal override bool MultipleSelection => false;

        /// <summary>
        /// A native select element with no client script stands in for the box, whereas DevExpress
        /// renders its own input and drop-down list driven by script.
        /// </summary>
        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Select;

        public int SelectedIndex
        {
            get => FirstSelectedIndex;
            set => SelectOnly(value >= 0 && value < Items.Count ? Items[value] : null);
        }

        public ListEditItem SelectedItem => SelectedIndex < 0 ? null : Items[SelectedIndex];

        /// <summary>The chosen item's value; a value no item has leaves nothing chosen.</summary>
        public object Value
        {
            get => SelectedItem?.Value;
            set => SelectOnly(value == null ? null : Items.FindByValue(value));
        }

        public string Text => SelectedItem?.Text ?? string.Empty;

        public event System.EventHandler ValueChanged;

        public event CallbackEventHandlerBase Callback;

        public void DataBindItems()
        {
            DataBind();
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, PostBackScript);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int selectedIndex = SelectedIndex;
            if (selectedIndex < 0)
                RenderOption(writer, string.Empty, string.Empty, true);
            for (int i = 0; i < Items.Count; i++)
                RenderOption(writer, Items[i].ValueText, Items[i].Text, i == selectedIndex);
        }

        /// <summary>
        /// Here Callback comes from a full postback, while DevExpress raises it from a client
        /// callback started by PerformCallback, which does not post the page.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            // An AutoPostBack change posts an empty argument; that is handled as posted data only.
            if (!string.IsNullOrEmpty(eventArgument))
                Callback?.Invoke(this, new CallbackEventArgsBase(eventArgument));
        }
    }

    /// <summary>A list where any number of items may be chosen.</summary>
    public class ASPxListBox : ASPxListEdit
    {
        /// <summary>
        /// Any number of items can be chosen in this stub, whereas the DevExpress list box has a
        /// SelectionMode that allows one item unless set otherwise.
        /// </summary>
        internal override bool MultipleSelection => true;

        internal override System.Func<System.Type> ItemValueType => () => ValueType;

        /// <summary>
        /// Rendered as a native multiple select, unlike the DevExpress list box, which draws its
        /// own scripted list.
        /// </summary>
        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Select;

        /// <summary>The type posted values are read back as; null keeps them as text.</summary>
        [TypeConverter(typeof(TypeNameConverter))]
        public System.Type ValueType { get; set; }

        public System.Collections.Generic.List<ListEditItem> SelectedItems => Items.Where(i => i.Selected).ToList();

        public System.Collections.Generic.List<object> SelectedValues => SelectedItems.Select(i => i.Value).ToList();

        public void SelectAll()
        {
            foreach (var item in Items)
                item.Selected = true;
        }

        public void UnselectAll()
        {
            SelectOnly(null);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
            writer.AddAttribute(HtmlTextWriterAttribute.Size, System.Math.Max(4, System.Math.Min(Items.Count, 12)).ToString(CultureInfo.InvariantCulture));
            if (AutoPostBack)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, PostBackScript);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (var item in Items)
                RenderOption(writer, item.ValueText, item.Text, item.Selected);
        }
    }

    /// <summary>Radio buttons, one per item.</summary>
    public class ASPxRadioButtonList : ASPxListEdit
    {
        internal override bool MultipleSelection => false;

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        public int SelectedIndex
        {
            get => FirstSelectedIndex;
            set => SelectOnly(value >= 0 && value < Items.Count ? Items[value] : null);
        }

        public ListEditItem SelectedItem => SelectedIndex < 0 ? null : Items[SelectedIndex];

        public object Value
        {
            get => SelectedItem?.Value;
            set => SelectOnly(value == null ? null : Items.FindByValue(value));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (var item in Items)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, item.ValueText);
                if (item.Selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                if (!IsEnabled)
                    writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                if (AutoPostBack)
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, PostBackScript);
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
            }
        }
    }

    /// <summary>Lets markup name a type as text, e.g. ValueType="System.Guid".</summary>
    internal class TypeNameConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string name ? System.Type.GetType(name, true) : base.ConvertFrom(context, culture, value);
        }
    }
}
