// Stand-in for DevExpress's grid, written from the program's calls. DataBind reads the DataSource
// (a DataTable gives DataRowViews, a list gives its items) and lays the rows out as an HTML table
// of ASP.NET controls. Row commands are plain postbacks to the grid ("edit|i", "update", "cancel",
// "new", "delete|i", "custombutton|id|i", "custom|parameters") and raise the grid's events, so the
// page binds the grid again on every request, as it does for the real control. Edit state,
// selection, sort and columns changed in code are kept in view state.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Data;

namespace DevExpress.Web
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ASPxGridView : WebControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        private const string NoDataText = "No data to display";

        private List<object> rows;
        private Table table;
        private bool prepared;
        private readonly List<TemplateCell> itemContainers = new List<TemplateCell>();
        private readonly Dictionary<GridViewColumn, Control> editContainers = new Dictionary<GridViewColumn, Control>();
        private readonly List<KeyValuePair<GridViewDataColumn, Control>> editors = new List<KeyValuePair<GridViewDataColumn, Control>>();
        private Dictionary<GridViewColumn, string> editErrors;
        private string rowError;

        public ASPxGridView() : base(HtmlTextWriterTag.Div)
        {
            Selection = new GridViewSelection(this);
        }

        /// <summary>
        /// Unlike DevExpress, no client grid object is rendered under this name; OnPreRender only
        /// creates or extends window[name] when JSProperties has entries.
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

        /// <summary>Bound by DataBind; not kept between requests.</summary>
        [Browsable(false)]
        public object DataSource { get; set; }

        /// <summary>Values for the page's script, written out as properties of the ClientInstanceName object (see OnPreRender).</summary>
        [Browsable(false)]
        public Dictionary<string, object> JSProperties { get; } = new Dictionary<string, object>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewTextSettings SettingsText { get; } = new ASPxGridViewTextSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewLoadingPanelSettings SettingsLoadingPanel { get; } = new ASPxGridViewLoadingPanelSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewPagerSettings SettingsPager { get; } = new ASPxGridViewPagerSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewCommandButtonSettings SettingsCommandButton { get; } = new ASPxGridViewCommandButtonSettings();

        [Browsable(false)]
        public GridViewSelection Selection { get; }

        public int VisibleRowCount => rows?.Count ?? 0;

        public bool IsEditing => EditingRowVisibleIndex >= 0 || IsNewRowEditing;

        private int EditingRowVisibleIndex
        {
            get => (int)(ViewState["EditingRowVisibleIndex"] ?? -1);
            set => ViewState["EditingRowVisibleIndex"] = value;
        }

        private bool IsNewRowEditing
        {
            get => (bool)(ViewState["IsNewRowEditing"] ?? false);
            set => ViewState["IsNewRowEditing"] = value;
        }

        internal string[] SelectedKeys
        {
            get => (string[])ViewState["SelectedKeys"] ?? new string[0];
            set => ViewState["SelectedKeys"] = value;
        }

        public event System.EventHandler<ASPxDataInsertingEventArgs> RowInserting;
        public event System.EventHandler<ASPxDataUpdatingEventArgs> RowUpdating;
        public event System.EventHandler<ASPxDataDeletingEventArgs> RowDeleting;
        public event System.EventHandler<ASPxDataValidationEventArgs> RowValidating;
        public event System.EventHandler<ASPxDataInitNewRowEventArgs> InitNewRow;
        public event System.EventHandler<ASPxGridViewCustomButtonCallbackEventArgs> CustomButtonCallback;
        public event System.EventHandler<ASPxGridViewCustomButtonEventArgs> CustomButtonInitialize;
        public event System.EventHandler<ASPxGridViewCustomCallbackEventArgs> CustomCallback;
        public event System.EventHandler<ASPxGridViewTableRowEventArgs> HtmlRowCreated;
        public event System.EventHandler<ASPxGridViewTableRowEventArgs> HtmlRowPrepared;
        public event System.EventHandler<ASPxGridViewTableDataCellEventArgs> HtmlDataCellPrepared;
        public event System.EventHandler<ASPxGridViewColumnDisplayTextEventArgs> CustomColumnDisplayText;
        public event System.EventHandler<ASPxGridViewEditorEventArgs> CellEditorInitialize;

        public override void DataBind()
        {
            OnDataBinding(System.EventArgs.Empty);
            rows = DataItems.Read(DataSource);
            ApplySort();
            Rebuild();
        }

        public void CancelEdit()
        {
            EditingRowVisibleIndex = -1;
            IsNewRowEditing = false;
            Rebuild();
        }

        public ColumnSortOrder SortBy(GridViewColumn column, ColumnSortOrder value)
        {
            ViewState["SortField"] = (column as GridViewDataColumn)?.FieldName;
            ViewState["SortOrder"] = value;
            if (rows != null)
            {
                ApplySort();
                Rebuild();
            }
            return value;
        }

        /// <summary>One value when one field is named, otherwise an array; null outside the rows.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            var item = RowAt(visibleIndex);
            if (item == null)
                return null;
            return ValuesOf(item, fieldNames);
        }

        public object GetRow(int visibleIndex)
        {
            return RowAt(visibleIndex);
        }

        public DataRow GetDataRow(int visibleIndex)
        {
            return (RowAt(visibleIndex) as DataRowView)?.Row;
        }

        /// <summary>For each selected row of the bound data, in row order: one value, or an array for several fields.</summary>
        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            var result = new List<object>();
            if (rows == null)
                return result;
            var selected = new HashSet<string>(SelectedKeys);
            for (int i = 0; i < rows.Count; i++)
            {
                if (selected.Contains(RowKeyText(i)))
                    result.Add(ValuesOf(rows[i], fieldNames));
            }
            return result;
        }

        public Control FindRowCellTemplateControl(int visibleIndex, GridViewColumn column, string id)
        {
            EnsureChildControls();
            foreach (var entry in itemContainers)
            {
                if (entry.VisibleIndex == visibleIndex && (column == null || entry.Column == column))
                {
                    var found = entry.Container.FindControl(id);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        public Control FindEditRowCellTemplateControl(GridViewColumn column, string id)
        {
            EnsureChildControls();
            foreach (var entry in editContainers)
            {
                if (column == null || entry.Key == column)
                {
                    var found = entry.Value.FindControl(id);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        internal bool IsRowSelected(int visibleIndex)
        {
            return rows != null && visibleIndex >= 0 && visibleIndex < rows.Count && SelectedKeys.Contains(RowKeyText(visibleIndex));
        }

        private object RowAt(int visibleIndex)
        {
            return rows != null && visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex] : null;
        }

        private static object ValuesOf(object item, string[] fieldNames)
        {
            if (fieldNames.Length == 1)
                return DataItems.GetValue(item, fieldNames[0]);
            return fieldNames.Select(f => DataItems.GetValue(item, f)).ToArray();
        }

        private object KeyOf(object item)
        {
            return DataItems.GetValue(item, KeyFieldName);
        }

        /// <summary>How a row is named in the selection: its key, or its index when there is no key field.</summary>
        private string RowKeyText(int visibleIndex)
        {
            return KeyFieldName.Length > 0 ? DataItems.ToKey(KeyOf(rows[visibleIndex])) : visibleIndex.ToString(CultureInfo.InvariantCulture);
        }

        private void ApplySort()
        {
            string field = (string)ViewState["SortField"];
            var order = (ColumnSortOrder)(ViewState["SortOrder"] ?? ColumnSortOrder.None);
            if (rows == null || string.IsNullOrEmpty(field) || order == ColumnSortOrder.None)
                return;
            rows = order == ColumnSortOrder.Descending
                ? rows.OrderByDescending(r => DataItems.GetValue(r, field), ValueComparer.Instance).ToList()
                : rows.OrderBy(r => DataItems.GetValue(r, field), ValueComparer.Instance).ToList();
        }

        private void Rebuild()
        {
            ChildControlsCreated = false;
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            itemContainers.Clear();
            editContainers.Clear();
            editors.Clear();
            prepared = false;

            // Rows are laid out anew on every request, so their state is not kept.
            table = new Table { EnableViewState = false };
            Controls.Add(table);
            var columns = Columns.Where(c => c.Visible).ToList();

            var header = new GridViewTableRow(GridViewRowType.Header, -1) { TableSection = TableRowSection.TableHeader };
            table.Rows.Add(header);
            foreach (var column in columns)
            {
                // Header cells are plain text, so clicking a header does not sort as it does on
                // DevExpress's grid by default; only SortBy changes the order.
                var cell = new TableHeaderCell { Text = HttpUtility.HtmlEncode(column.Caption), ToolTip = column.ToolTip, Width = column.Width };
                header.Cells.Add(cell);
                header.CellColumns.Add(column);
                if (column is GridViewCommandColumn command && command.ShowNewButtonInHeader)
                    cell.Controls.Add(new CommandLink(this, "new", NonEmpty(SettingsCommandButton.NewButton.Text, "New")));
            }
            HtmlRowCreated?.Invoke(this, new ASPxGridViewTableRowEventArgs(header, null, null));

            var lookups = new Dictionary<GridViewDataComboBoxColumn, Dictionary<string, string>>();
            // The new row waits for the rows too, so that posted values reach the editors made after binding.
            if (IsNewRowEditing && rows != null)
                AddEditRow(columns, -1, null);
            var data = rows ?? new List<object>();
            for (int i = 0; i < data.Count; i++)
            {
                if (i == EditingRowVisibleIndex)
                    AddEditRow(columns, i, data[i]);
                else
                    AddDataRow(columns, i, data[i], lookups);
            }

            if (data.Count == 0 && !(IsNewRowEditing && rows != null))
            {
                var empty = new GridViewTableRow(GridViewRowType.EmptyDataRow, -1);
                empty.Cells.Add(new TableCell { ColumnSpan = System.Math.Max(columns.Count, 1), Text = HttpUtility.HtmlEncode(NonEmpty(SettingsText.EmptyDataRow, NoDataText)) });
                table.Rows.Add(empty);
            }
        }

        private void AddDataRow(List<GridViewColumn> columns, int visibleIndex, object item, Dictionary<GridViewDataComboBoxColumn, Dictionary<string, string>> lookups)
        {
            var key = KeyOf(item);
            var row = new GridViewTableRow(GridViewRowType.Data, visibleIndex) { DataItem = item, KeyValue = key };
            table.Rows.Add(row);
            foreach (var column in columns)
            {
                var cell = new TableCell();
                row.Cells.Add(cell);
                row.CellColumns.Add(column);
                if (column is GridViewCommandColumn command)
                {
                    AddCommands(cell, command, visibleIndex);
                }
                else if (column is GridViewDataColumn dataColumn)
                {
                    object value = DataItems.GetValue(item, dataColumn.FieldName);
                    if (dataColumn.DataItemTemplate != null)
                    {
                        var container = new GridViewDataItemTemplateContainer(this, visibleIndex, item) { ID = "r" + visibleIndex + "c" + Columns.IndexOf(column) };
                        cell.Controls.Add(container);
                        dataColumn.DataItemTemplate.InstantiateIn(container);
                        container.DataBind();
                        itemContainers.Add(new TemplateCell { VisibleIndex = visibleIndex, Column = column, Container = container });
                    }
                    else if (dataColumn is GridViewDataImageColumn)
                    {
                        cell.Controls.Add(new Image { ImageUrl = DataItems.ToKey(value) });
                    }
                    else
                    {
                        cell.Text = HttpUtility.HtmlEncode(DisplayText(dataColumn, value, lookups));
                    }
                }
            }
            HtmlRowCreated?.Invoke(this, new ASPxGridViewTableRowEventArgs(row, item, key));
        }

        private void AddCommands(TableCell cell, GridViewCommandColumn command, int visibleIndex)
        {
            if (command.ShowSelectCheckbox)
                cell.Controls.Add(new SelectBox(this, RowKeyText(visibleIndex)));
            if (command.ShowEditButton)
                cell.Controls.Add(new CommandLink(this, "edit|" + visibleIndex, "Edit"));
            if (command.ShowDeleteButton)
                cell.Controls.Add(new CommandLink(this, "delete|" + visibleIndex, "Delete"));
            foreach (var button in command.CustomButtons)
            {
                var args = new ASPxGridViewCustomButtonEventArgs(button.ID, visibleIndex, button.Visibility != GridViewCustomButtonVisibility.Invisible);
                CustomButtonInitialize?.Invoke(this, args);
                bool visible = args.Visible == DefaultBoolean.Default ? button.Visibility != GridViewCustomButtonVisibility.Invisible : args.Visible == DefaultBoolean.True;
                if (visible)
                    cell.Controls.Add(new CommandLink(this, "custombutton|" + button.ID + "|" + visibleIndex, button.Text));
            }
        }

        /// <summary>The row being edited (visibleIndex -1 for the new row): an editor or EditItemTemplate per data column.</summary>
        private void AddEditRow(List<GridViewColumn> columns, int visibleIndex, object item)
        {
            OrderedDictionary initial = null;
            if (item == null)
            {
                initial = FieldValues.Create();
                InitNewRow?.Invoke(this, new ASPxDataInitNewRowEventArgs(initial));
            }
            var key = item == null ? null : KeyOf(item);
            var row = new GridViewTableRow(GridViewRowType.InlineEdit, visibleIndex) { DataItem = item, KeyValue = key };
            table.Rows.Add(row);
            bool hasCommands = false;
            foreach (var column in columns)
            {
                var cell = new TableCell();
                row.Cells.Add(cell);
                row.CellColumns.Add(column);
                if (column is GridViewCommandColumn)
                {
                    AddUpdateCancel(cell);
                    hasCommands = true;
                }
                else if (column is GridViewDataColumn dataColumn)
                {
                    object value = item == null ? initial[dataColumn.FieldName] : DataItems.GetValue(item, dataColumn.FieldName);
                    if (value == System.DBNull.Value)
                        value = null;
                    if (dataColumn.EditItemTemplate != null)
                    {
                        var container = new GridViewEditItemTemplateContainer(this, visibleIndex, item) { ID = "e" + Columns.IndexOf(column) };
                        cell.Controls.Add(container);
                        dataColumn.EditItemTemplate.InstantiateIn(container);
                        container.DataBind();
                        editContainers[column] = container;
                    }
                    else if (dataColumn.ReadOnly || dataColumn is GridViewDataImageColumn || dataColumn.FieldName.Length == 0)
                    {
                        cell.Text = HttpUtility.HtmlEncode(DataItems.ToKey(value));
                    }
                    else
                    {
                        var editor = CreateEditor(dataColumn, value);
                        editor.ID = "ed" + Columns.IndexOf(column);
                        cell.Controls.Add(editor);
                        editors.Add(new KeyValuePair<GridViewDataColumn, Control>(dataColumn, editor));
                        CellEditorInitialize?.Invoke(this, new ASPxGridViewEditorEventArgs(dataColumn, visibleIndex, editor, key));
                        if (editor is ASPxComboBox combo && combo.SelectedIndex < 0)
                            combo.Value = value;
                    }
                }
            }
            if (!hasCommands)
            {
                var cell = new TableCell();
                row.Cells.Add(cell);
                row.CellColumns.Add(null);
                AddUpdateCancel(cell);
            }
            HtmlRowCreated?.Invoke(this, new ASPxGridViewTableRowEventArgs(row, item, key));
        }

        private void AddUpdateCancel(TableCell cell)
        {
            cell.Controls.Add(new CommandLink(this, "update", "Update"));
            cell.Controls.Add(new CommandLink(this, "cancel", "Cancel"));
        }

        private static Control CreateEditor(GridViewDataColumn column, object value)
        {
            switch (column)
            {
                case GridViewDataCheckColumn _:
                    bool isChecked = false;
                    // A number field (a 1/0 flag) is ticked when not zero.
                    if (value != null && !bool.TryParse(DataItems.ToKey(value), out isChecked))
                        isChecked = decimal.TryParse(DataItems.ToKey(value), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number) && number != 0;
                    return new ASPxCheckBox { Checked = isChecked };
                case GridViewDataComboBoxColumn comboColumn:
                    var combo = new ASPxComboBox
                    {
                        TextField = comboColumn.PropertiesComboBox.TextField,
                        ValueField = comboColumn.PropertiesComboBox.ValueField,
                        DataSource = comboColumn.PropertiesComboBox.DataSource
                    };
                    if (combo.DataSource != null)
                        combo.DataBind();
                    combo.Value = value;
                    return combo;
                case GridViewDataDateColumn _:
                    return new ASPxDateEdit { Value = value };
                case GridViewDataTimeEditColumn _:
                    return new ASPxTimeEdit { Value = value };
                case GridViewDataSpinEditColumn _:
                    return new ASPxSpinEdit { Value = value };
                case GridViewDataColorEditColumn _:
                    // The colour is edited as its HTML name or #rrggbb and read back as a Color.
                    return new ASPxTextBox { Text = value is System.Drawing.Color color ? System.Drawing.ColorTranslator.ToHtml(color) : System.Convert.ToString(value, CultureInfo.CurrentCulture) };
                default:
                    return new ASPxTextBox { Text = System.Convert.ToString(value, CultureInfo.CurrentCulture) };
            }
        }

        private static object EditorValue(Control editor)
        {
            switch (editor)
            {
                case ASPxCheckBox checkBox:
                    return checkBox.Checked;
                case ASPxComboBox combo:
                    return combo.Value;
                case ASPxDateEdit dateEdit:
                    return dateEdit.Value;
                case ASPxTimeEdit timeEdit:
                    return timeEdit.Value;
                case ASPxSpinEdit spinEdit:
                    return spinEdit.Value;
                case ITextControl text:
                    return string.IsNullOrEmpty(text.Text) ? null : text.Text;
                default:
                    return null;
            }
        }

        /// <summary>Turns an editor's value into the field's type where it can.</summary>
        private static object ToFieldType(object value, System.Type type)
        {
            if (value == null || type == null)
                return value;
            var target = System.Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            try
            {
                if (value is string text)
                    return TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text);
                return System.Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (System.Exception)
            {
                return value;
            }
        }

        private string DisplayText(GridViewDataColumn column, object value, Dictionary<GridViewDataComboBoxColumn, Dictionary<string, string>> lookups)
        {
            string text;
            if (value == null || value == System.DBNull.Value)
                text = string.Empty;
            else if (column is GridViewDataComboBoxColumn comboColumn && comboColumn.PropertiesComboBox.DataSource != null)
                text = Lookup(comboColumn, lookups).TryGetValue(DataItems.ToKey(value), out var itemText) ? itemText : DataItems.ToKey(value);
            else if (column is GridViewDataDateColumn && value is System.DateTime date)
                text = date.ToString("d", CultureInfo.CurrentCulture);
            else
                text = System.Convert.ToString(value, CultureInfo.CurrentCulture);

            if (CustomColumnDisplayText == null)
                return text;
            var args = new ASPxGridViewColumnDisplayTextEventArgs(column, value, text);
            CustomColumnDisplayText(this, args);
            return args.DisplayText;
        }

        private static Dictionary<string, string> Lookup(GridViewDataComboBoxColumn column, Dictionary<GridViewDataComboBoxColumn, Dictionary<string, string>> lookups)
        {
            if (!lookups.TryGetValue(column, out var texts))
            {
                texts = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
                var properties = column.PropertiesComboBox;
                foreach (var item in DataItems.Read(properties.DataSource))
                {
                    object value = properties.ValueField.Length > 0 ? DataItems.GetValue(item, properties.ValueField) : item;
                    object text = properties.TextField.Length > 0 ? DataItems.GetValue(item, properties.TextField) : value;
                    texts[DataItems.ToKey(value)] = System.Convert.ToString(text, CultureInfo.CurrentCulture);
                }
                lookups[column] = texts;
            }
            return texts;
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            eventArgument = eventArgument ?? string.Empty;
            int bar = eventArgument.IndexOf('|');
            string command = bar < 0 ? eventArgument : eventArgument.Substring(0, bar);
            string rest = bar < 0 ? string.Empty : eventArgument.Substring(bar + 1);
            EnsureChildControls();
            switch (command)
            {
                case "edit":
                    EditingRowVisibleIndex = int.Parse(rest, CultureInfo.InvariantCulture);
                    IsNewRowEditing = false;
                    Rebuild();
                    break;
                case "new":
                    EditingRowVisibleIndex = -1;
                    IsNewRowEditing = true;
                    Rebuild();
                    break;
                case "cancel":
                    CancelEdit();
                    break;
                case "update":
                    UpdateEdit();
                    break;
                case "delete":
                    // The handler's Cancel is never read after a delete, and the rows stay as
                    // bound, unlike DevExpress, where an uncancelled delete goes on to the grid's
                    // data source.
                    var deleted = RowAt(int.Parse(rest, CultureInfo.InvariantCulture));
                    if (deleted != null)
                        RowDeleting?.Invoke(this, new ASPxDataDeletingEventArgs(KeysOf(deleted)));
                    break;
                case "custombutton":
                    int last = rest.LastIndexOf('|');
                    CustomButtonCallback?.Invoke(this, new ASPxGridViewCustomButtonCallbackEventArgs(rest.Substring(0, last), int.Parse(rest.Substring(last + 1), CultureInfo.InvariantCulture)));
                    break;
                case "custom":
                    CustomCallback?.Invoke(this, new ASPxGridViewCustomCallbackEventArgs(rest));
                    break;
            }
        }

        /// <summary>Checks, then raises RowInserting or RowUpdating with the edit row's values; a row that fails the check stays in edit.</summary>
        private void UpdateEdit()
        {
            bool isNew = IsNewRowEditing;
            var item = isNew ? null : RowAt(EditingRowVisibleIndex);
            if (!isNew && item == null)
                return;

            var oldValues = FieldValues.Create();
            var newValues = FieldValues.Create();
            foreach (var column in Columns.OfType<GridViewDataColumn>().Where(c => c.FieldName.Length > 0))
            {
                object value = item == null ? null : DataItems.GetValue(item, column.FieldName);
                oldValues[column.FieldName] = value;
                newValues[column.FieldName] = value;
            }
            var sample = item ?? rows?.FirstOrDefault();
            foreach (var entry in editors)
                newValues[entry.Key.FieldName] = ToFieldType(EditorValue(entry.Value), entry.Key is GridViewDataColorEditColumn ? typeof(System.Drawing.Color) : DataItems.GetFieldType(sample, entry.Key.FieldName));

            var validation = new ASPxDataValidationEventArgs(newValues);
            RowValidating?.Invoke(this, validation);
            if (validation.Errors.Count > 0 || !string.IsNullOrEmpty(validation.RowError))
            {
                editErrors = validation.Errors;
                rowError = validation.RowError;
                return;
            }

            bool cancel;
            if (isNew)
            {
                var args = new ASPxDataInsertingEventArgs(newValues);
                RowInserting?.Invoke(this, args);
                cancel = args.Cancel;
            }
            else
            {
                var args = new ASPxDataUpdatingEventArgs(KeysOf(item), oldValues, newValues);
                RowUpdating?.Invoke(this, args);
                cancel = args.Cancel;
            }
            if (!cancel)
                CancelEdit();
        }

        private OrderedDictionary KeysOf(object item)
        {
            var keys = FieldValues.Create();
            if (KeyFieldName.Length > 0)
                keys[KeyFieldName] = KeyOf(item);
            return keys;
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            RaisePrepared();
            // A startup script, so that it also runs after an UpdatePanel's partial postback (scripts
            // inside the panel's markup do not); cpAlertMessage shows as the pages' other toasts do.
            var json = new JavaScriptSerializer();
            string name = json.Serialize(ClientInstanceName), script = string.Empty;
            // Keys are written out as given, with no check of their names, whereas DevExpress
            // expects each JSProperties key to begin with cp.
            if (JSProperties.Count > 0 && ClientInstanceName.Length > 0)
                script = "window[" + name + "] = Object.assign(window[" + name + "] || {}, " + json.Serialize(JSProperties) + ");";
            if (JSProperties.TryGetValue("cpAlertMessage", out object message))
            {
                string icon = ((JSProperties.TryGetValue("cpAlertIcon", out object given) || JSProperties.TryGetValue("cpAlertType", out given) ? given as string : null) ?? string.Empty).ToLowerInvariant();
                icon = icon.StartsWith("s") ? "success" : icon.StartsWith("e") ? "error" : icon.StartsWith("w") ? "warning" : "info";
                script += "Swal.fire({ toast: true, position: 'top-end', showConfirmButton: false, showCloseButton: true, timer: 50000, timerProgressBar: true, icon: '" + icon + "', title: " + json.Serialize(message) + " });";
            }
            if (script.Length > 0)
                ScriptManager.RegisterStartupScript(this, typeof(ASPxGridView), ClientID, script, true);
        }

        /// <summary>HtmlDataCellPrepared for each data cell, then HtmlRowPrepared for each row.</summary>
        private void RaisePrepared()
        {
            EnsureChildControls();
            if (prepared)
                return;
            prepared = true;
            foreach (var row in table.Rows.OfType<GridViewTableRow>().ToList())
            {
                if (row.RowType == GridViewRowType.Data && HtmlDataCellPrepared != null)
                {
                    for (int i = 0; i < row.CellColumns.Count; i++)
                    {
                        if (row.CellColumns[i] is GridViewDataColumn column)
                            HtmlDataCellPrepared(this, new ASPxGridViewTableDataCellEventArgs(row.Cells[i], column, row.VisibleIndex, DataItems.GetValue(row.DataItem, column.FieldName)));
                    }
                }
                HtmlRowPrepared?.Invoke(this, new ASPxGridViewTableRowEventArgs(row, row.DataItem, row.KeyValue));
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RaisePrepared();
            AddEditErrors();
            base.Render(writer);
        }

        private void AddEditErrors()
        {
            var editRow = table.Rows.OfType<GridViewTableRow>().FirstOrDefault(r => r.RowType == GridViewRowType.InlineEdit);
            if (editRow == null)
                return;
            if (editErrors != null)
            {
                for (int i = 0; i < editRow.CellColumns.Count; i++)
                {
                    if (editRow.CellColumns[i] != null && editErrors.TryGetValue(editRow.CellColumns[i], out var message))
                        editRow.Cells[i].Controls.Add(new LiteralControl("<div class=\"error\">" + HttpUtility.HtmlEncode(message) + "</div>"));
                }
            }
            if (!string.IsNullOrEmpty(rowError))
            {
                var errorRow = new TableRow();
                errorRow.Cells.Add(new TableCell { ColumnSpan = editRow.Cells.Count, CssClass = "error", Text = HttpUtility.HtmlEncode(rowError) });
                table.Rows.AddAt(table.Rows.GetRowIndex(editRow) + 1, errorRow);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Columns.OfType<GridViewCommandColumn>().Any(c => c.Visible && c.ShowSelectCheckbox))
            {
                // Tells LoadPostData that the select boxes were shown, so none ticked means none selected.
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "sel");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
            RenderChildren(writer);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] == "sel")
                SelectedKeys = postCollection.GetValues(UniqueID + "$sel") ?? new string[0];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            Columns.Tracking = true;
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Columns.Changed ? Columns.SaveState() : null);
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            if (pair.Second != null)
                Columns.LoadState(pair.Second);
        }

        private static string NonEmpty(string text, string fallback)
        {
            return string.IsNullOrEmpty(text) ? fallback : text;
        }

        /// <summary>Where a column's DataItemTemplate was laid out.</summary>
        private sealed class TemplateCell
        {
            public int VisibleIndex;
            public GridViewColumn Column;
            public Control Container;
        }

        /// <summary>A link that posts a command back to the grid.</summary>
        private sealed class CommandLink : Control
        {
            private readonly ASPxGridView grid;
            private readonly string argument;
            private readonly string text;

            public CommandLink(ASPxGridView grid, string argument, string text)
            {
                this.grid = grid;
                this.argument = argument;
                this.text = text;
            }

            protected override void Render(HtmlTextWriter writer)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(grid, argument, true));
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "command");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(text);
                writer.RenderEndTag();
                writer.Write(" ");
            }
        }

        /// <summary>A row's select box, ticked as the selection stands when it is shown.</summary>
        private sealed class SelectBox : Control
        {
            private readonly ASPxGridView grid;
            private readonly string key;

            public SelectBox(ASPxGridView grid, string key)
            {
                this.grid = grid;
                this.key = key;
            }

            protected override void Render(HtmlTextWriter writer)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, grid.UniqueID + "$sel");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, key);
                if (grid.SelectedKeys.Contains(key))
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
        }

        /// <summary>Orders values of one field: empty first, then by their own order, else as text.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool xEmpty = x == null || x == System.DBNull.Value;
                bool yEmpty = y == null || y == System.DBNull.Value;
                if (xEmpty || yEmpty)
                    return xEmpty == yEmpty ? 0 : xEmpty ? -1 : 1;
                if (x.GetType() == y.GetType() && x is System.IComparable comparable)
                    return comparable.CompareTo(y);
                return string.Compare(System.Convert.ToString(x, CultureInfo.CurrentCulture), System.Convert.ToString(y, CultureInfo.CurrentCulture), System.StringComparison.CurrentCulture);
            }
        }
    }

    public class GridViewSelection
    {
        private readonly ASPxGridView grid;

        internal GridViewSelection(ASPxGridView grid)
        {
            this.grid = grid;
        }

        public int Count => grid.SelectedKeys.Length;

        public bool IsRowSelected(int visibleIndex)
        {
            return grid.IsRowSelected(visibleIndex);
        }
    }

    public class ASPxGridViewTextSettings
    {
        public string GroupPanel { get; set; } = string.Empty;

        public string EmptyDataRow { get; set; } = string.Empty;

        public string ConfirmDelete { get; set; } = string.Empty;
    }

    public class ASPxGridViewLoadingPanelSettings
    {
        /// <summary>
        /// Only stored: this stub shows no loading panel, unlike DevExpress, which shows one with
        /// this text while a grid callback runs.
        /// </summary>
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>Kept as given: the grid shows every row on one page.</summary>
    public class ASPxGridViewPagerSettings
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewButtonSettings AllButton { get; } = new GridViewButtonSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PagerSummarySettings Summary { get; } = new PagerSummarySettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewButtonSettings NextPageButton { get; } = new GridViewButtonSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewButtonSettings PrevPageButton { get; } = new GridViewButtonSettings();
    }

    public class PagerSummarySettings
    {
        public string AllPagesText { get; set; } = string.Empty;
    }

    public class ASPxGridViewCommandButtonSettings
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewButtonSettings NewButton { get; } = new GridViewButtonSettings();
    }

    public class GridViewButtonSettings
    {
        public string Text { get; set; } = string.Empty;
    }
}
