// Stand-in for DevExpress grid events, written from the program's calls: rows and cells as they
// are laid out, button and callback postbacks, and editors of the edit row.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;

namespace DevExpress.Web
{
    public enum GridViewRowType
    {
        Header,
        Data,
        InlineEdit,
        EmptyDataRow
    }

    /// <summary>Raised for each row when it is made (HtmlRowCreated) and before it is shown (HtmlRowPrepared).</summary>
    public class ASPxGridViewTableRowEventArgs : System.EventArgs
    {
        private readonly object dataItem;

        internal ASPxGridViewTableRowEventArgs(GridViewTableRow row, object dataItem, object keyValue)
        {
            Row = row;
            this.dataItem = dataItem;
            KeyValue = keyValue;
        }

        public TableRow Row { get; }

        public GridViewRowType RowType => ((GridViewTableRow)Row).RowType;

        public int VisibleIndex => ((GridViewTableRow)Row).VisibleIndex;

        public object KeyValue { get; }

        public object GetValue(string fieldName)
        {
            return DataItems.GetValue(dataItem, fieldName);
        }
    }

    /// <summary>Raised for each data cell before it is shown.</summary>
    public class ASPxGridViewTableDataCellEventArgs : System.EventArgs
    {
        internal ASPxGridViewTableDataCellEventArgs(TableCell cell, GridViewDataColumn column, int visibleIndex, object cellValue)
        {
            Cell = cell;
            DataColumn = column;
            VisibleIndex = visibleIndex;
            CellValue = cellValue;
        }

        public TableCell Cell { get; }

        public GridViewDataColumn DataColumn { get; }

        public int VisibleIndex { get; }

        public object CellValue { get; }
    }

    /// <summary>Lets the page replace the text shown for a cell's value.</summary>
    public class ASPxGridViewColumnDisplayTextEventArgs : System.EventArgs
    {
        internal ASPxGridViewColumnDisplayTextEventArgs(GridViewDataColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridViewDataColumn Column { get; }

        public object Value { get; }

        public string DisplayText { get; set; }
    }

    /// <summary>Lets the page show or hide a custom button in one row; Default keeps the button's own setting.</summary>
    public class ASPxGridViewCustomButtonEventArgs : System.EventArgs
    {
        internal ASPxGridViewCustomButtonEventArgs(string buttonID, int visibleIndex, bool visible)
        {
            ButtonID = buttonID;
            VisibleIndex = visibleIndex;
            Visible = visible ? DefaultBoolean.Default : DefaultBoolean.False;
        }

        public string ButtonID { get; }

        public int VisibleIndex { get; }

        public DefaultBoolean Visible { get; set; }
    }

    public class ASPxGridViewCustomButtonCallbackEventArgs : System.EventArgs
    {
        internal ASPxGridViewCustomButtonCallbackEventArgs(string buttonID, int visibleIndex)
        {
            ButtonID = buttonID;
            VisibleIndex = visibleIndex;
        }

        public string ButtonID { get; }

        public int VisibleIndex { get; }
    }

    public class ASPxGridViewCustomCallbackEventArgs : System.EventArgs
    {
        internal ASPxGridViewCustomCallbackEventArgs(string parameters)
        {
            Parameters = parameters;
        }

        public string Parameters { get; }
    }

    /// <summary>Raised for each editor of the edit row once it is made.</summary>
    public class ASPxGridViewEditorEventArgs : System.EventArgs
    {
        internal ASPxGridViewEditorEventArgs(GridViewDataColumn column, int visibleIndex, Control editor, object keyValue)
        {
            Column = column;
            VisibleIndex = visibleIndex;
            Editor = editor;
            KeyValue = keyValue;
        }

        public GridViewDataColumn Column { get; }

        public int VisibleIndex { get; }

        public Control Editor { get; }

        public object KeyValue { get; }
    }

    /// <summary>The look of one cell of an export; the grid itself exports nothing.</summary>
    public class ASPxGridViewExportRenderingEventArgs : System.EventArgs
    {
        public ASPxGridViewExportRenderingEventArgs(GridViewRowType rowType, DevExpress.XtraPrinting.BrickStyle brickStyle)
        {
            RowType = rowType;
            BrickStyle = brickStyle;
        }

        public GridViewRowType RowType { get; }

        public DevExpress.XtraPrinting.BrickStyle BrickStyle { get; }
    }

    /// <summary>A row of the grid's table.</summary>
    public class GridViewTableRow : TableRow
    {
        internal GridViewTableRow(GridViewRowType rowType, int visibleIndex)
        {
            RowType = rowType;
            VisibleIndex = visibleIndex;
        }

        internal GridViewRowType RowType { get; }

        internal int VisibleIndex { get; }

        internal object DataItem { get; set; }

        internal object KeyValue { get; set; }

        /// <summary>The column of each cell, in cell order (null for the edit row's extra command cell).</summary>
        internal List<GridViewColumn> CellColumns { get; } = new List<GridViewColumn>();
    }

    /// <summary>Holds a column's DataItemTemplate in one row.</summary>
    public class GridViewDataItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, int visibleIndex, object dataItem)
        {
            Grid = grid;
            VisibleIndex = visibleIndex;
            DataItem = dataItem;
        }

        public ASPxGridView Grid { get; }

        public int VisibleIndex { get; }

        public object DataItem { get; }

        int IDataItemContainer.DataItemIndex => VisibleIndex;

        int IDataItemContainer.DisplayIndex => VisibleIndex;
    }

    /// <summary>Holds a column's EditItemTemplate in the edit row.</summary>
    public class GridViewEditItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewEditItemTemplateContainer(ASPxGridView grid, int visibleIndex, object dataItem)
        {
            Grid = grid;
            VisibleIndex = visibleIndex;
            DataItem = dataItem;
        }

        public ASPxGridView Grid { get; }

        public int VisibleIndex { get; }

        public object DataItem { get; }

        int IDataItemContainer.DataItemIndex => VisibleIndex;

        int IDataItemContainer.DisplayIndex => VisibleIndex;
    }
}
