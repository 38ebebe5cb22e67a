// Stand-in for DevExpress grid columns, written from the program's calls. A column's settings live
// in one table, so columns the page adds or removes in code can be kept in view state.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    [ParseChildren(true)]
    public abstract class GridViewColumn
    {
        internal Hashtable State { get; private set; } = new Hashtable();

        internal T Get<T>(string key, T defaultValue)
        {
            return State.ContainsKey(key) ? (T)State[key] : defaultValue;
        }

        internal void Set(string key, object value)
        {
            State[key] = value;
        }

        internal void LoadState(Hashtable state)
        {
            State = state;
        }

        public string Name
        {
            get => Get("Name", string.Empty);
            set => Set("Name", value ?? string.Empty);
        }

        public virtual string Caption
        {
            get => Get("Caption", string.Empty);
            set => Set("Caption", value);
        }

        public bool Visible
        {
            get => Get("Visible", true);
            set => Set("Visible", value);
        }

        public Unit Width
        {
            get => Get("Width", Unit.Empty);
            set => Set("Width", value);
        }

        public string ToolTip
        {
            get => Get("ToolTip", string.Empty);
            set => Set("ToolTip", value);
        }
    }

    /// <summary>A column bound to one field of the rows.</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName
        {
            get => Get("FieldName", string.Empty);
            set => Set("FieldName", value ?? string.Empty);
        }

        /// <summary>The caption given, or the field name when none was.</summary>
        public override string Caption
        {
            get
            {
                string caption = base.Caption;
                return string.IsNullOrEmpty(caption) ? FieldName : caption;
            }
            set => base.Caption = value;
        }

        /// <summary>A read-only column gets no editor in the edit row.</summary>
        public bool ReadOnly
        {
            get => Get("ReadOnly", false);
            set => Set("ReadOnly", value);
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridViewEditItemTemplateContainer))]
        public ITemplate EditItemTemplate { get; set; }
    }

    /// <summary>
    /// Empty here, unlike DevExpress, where each of these editor columns carries its own editor
    /// settings, such as PropertiesTextEdit on the text column or PropertiesDateEdit on the date
    /// column. In this stub they differ from GridViewDataColumn only by type.
    /// </summary>
    public class GridViewDataTextColumn : GridViewDataColumn
    {
    }

    public class GridViewDataDateColumn : GridViewDataColumn
    {
    }

    public class GridViewDataTimeEditColumn : GridViewDataColumn
    {
    }

    public class GridViewDataColorEditColumn : GridViewDataColumn
    {
    }

    public class GridViewDataSpinEditColumn : GridViewDataColumn
    {
    }

    public class GridViewDataCheckColumn : GridViewDataColumn
    {
    }

    /// <summary>Shows the field's value as an image address.</summary>
    public class GridViewDataImageColumn : GridViewDataColumn
    {
    }

    /// <summary>Shows, for the field's value, the text of the matching item of PropertiesComboBox.</summary>
    public class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxProperties PropertiesComboBox { get; } = new ComboBoxProperties();
    }

    public class AutoCompleteBoxPropertiesBase
    {
        /// <summary>Given again on every request; not kept.</summary>
        [Browsable(false)]
        public object DataSource { get; set; }
    }

    public class ComboBoxProperties : AutoCompleteBoxPropertiesBase
    {
        public string TextField { get; set; } = string.Empty;

        public string ValueField { get; set; } = string.Empty;
    }

    /// <summary>
    /// DevExpress also has a Page value, which selects only the rows of the current page. This stub
    /// has only None and AllPages.
    /// </summary>
    public enum GridViewSelectAllCheckBoxMode
    {
        None,
        AllPages
    }

    /// <summary>
    /// DevExpress also has values that show a button only in browsed rows, edited rows or the
    /// filter row. This stub has only AllDataRows and Invisible.
    /// </summary>
    public enum GridViewCustomButtonVisibility
    {
        AllDataRows,
        Invisible
    }

    /// <summary>A button of a command column; a click raises the grid's CustomButtonCallback.</summary>
    public class GridViewCommandColumnCustomButton
    {
        public string ID { get; set; } = string.Empty;

        public string Text { get; set; } = string.Empty;

        public GridViewCustomButtonVisibility Visibility { get; set; }
    }

    public class GridViewCommandColumnCustomButtonCollection : Collection<GridViewCommandColumnCustomButton>
    {
    }

    /// <summary>Row commands: select box, edit, delete and new links, and custom buttons.</summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox
        {
            get => Get("ShowSelectCheckbox", false);
            set => Set("ShowSelectCheckbox", value);
        }

        public bool ShowEditButton
        {
            get => Get("ShowEditButton", false);
            set => Set("ShowEditButton", value);
        }

        public bool ShowDeleteButton
        {
            get => Get("ShowDeleteButton", false);
            set => Set("ShowDeleteButton", value);
        }

        public bool ShowNewButtonInHeader
        {
            get => Get("ShowNewButtonInHeader", false);
            set => Set("ShowNewButtonInHeader", value);
        }

        /// <summary>Kept as given; there is no filter row.</summary>
        public bool ShowClearFilterButton
        {
            get => Get("ShowClearFilterButton", false);
            set => Set("ShowClearFilterButton", value);
        }

        /// <summary>Kept as given; there is no select-all box.</summary>
        public GridViewSelectAllCheckBoxMode SelectAllCheckboxMode
        {
            get => Get("SelectAllCheckboxMode", GridViewSelectAllCheckBoxMode.None);
            set => Set("SelectAllCheckboxMode", value);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewCommandColumnCustomButtonCollection CustomButtons { get; } = new GridViewCommandColumnCustomButtonCollection();
    }

    /// <summary>The grid's columns; the name indexer matches Name, then FieldName, then Caption.</summary>
    public class GridViewColumnCollection : Collection<GridViewColumn>
    {
        internal bool Changed { get; set; }

        internal bool Tracking { get; set; }

        public GridViewColumn this[string name]
        {
            get
            {
                foreach (var column in this)
                {
                    if (string.Equals(column.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return column;
                }
                foreach (var column in this)
                {
                    if (column is GridViewDataColumn data && string.Equals(data.FieldName, name, System.StringComparison.OrdinalIgnoreCase))
                        return column;
                }
                foreach (var column in this)
                {
                    if (string.Equals(column.Caption, name, System.StringComparison.OrdinalIgnoreCase))
                        return column;
                }
                return null;
            }
        }

        protected override void InsertItem(int index, GridViewColumn item)
        {
            base.InsertItem(index, item);
            Changed |= Tracking;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed |= Tracking;
        }

        protected override void SetItem(int index, GridViewColumn item)
        {
            base.SetItem(index, item);
            Changed |= Tracking;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed |= Tracking;
        }

        /// <summary>Each column as its type name and settings.</summary>
        internal object SaveState()
        {
            var saved = new ArrayList();
            foreach (var column in this)
                saved.Add(new Pair(column.GetType().AssemblyQualifiedName, column.State));
            return saved;
        }

        /// <summary>
        /// Rebuilds the list from saved state. A declared column of the same type and name is
        /// reused, so its templates stay; the others are made anew.
        /// </summary>
        internal void LoadState(object state)
        {
            var declared = new System.Collections.Generic.List<GridViewColumn>(this);
            var restored = new System.Collections.Generic.List<GridViewColumn>();
            foreach (Pair saved in (ArrayList)state)
            {
                var type = System.Type.GetType((string)saved.First, true);
                var settings = (Hashtable)saved.Second;
                var column = declared.Find(c => c.GetType() == type && c.Name == (string)(settings["Name"] ?? string.Empty)
                    && (!(c is GridViewDataColumn d) || d.FieldName == (string)(settings["FieldName"] ?? string.Empty)));
                if (column != null)
                    declared.Remove(column);
                else
                    column = (GridViewColumn)System.Activator.CreateInstance(type);
                column.LoadState(settings);
                restored.Add(column);
            }
            Items.Clear();
            foreach (var column in restored)
                Items.Add(column);
            Changed = true;
        }
    }
}
