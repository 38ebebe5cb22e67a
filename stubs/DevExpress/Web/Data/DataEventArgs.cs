// Stand-in for DevExpress grid data events, written from the program's calls: what a row edit,
// insert, delete or check hands to the page. Field names match in any letter case.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Web.Data
{
    internal static class FieldValues
    {
        public static OrderedDictionary Create()
        {
            return new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
        }
    }

    public class ASPxDataDeletingEventArgs : CancelEventArgs
    {
        internal ASPxDataDeletingEventArgs(OrderedDictionary keys)
        {
            Keys = keys;
        }

        public OrderedDictionary Keys { get; }
    }

    public class ASPxDataInsertingEventArgs : CancelEventArgs
    {
        internal ASPxDataInsertingEventArgs(OrderedDictionary newValues)
        {
            NewValues = newValues;
        }

        public OrderedDictionary NewValues { get; }
    }

    public class ASPxDataUpdatingEventArgs : CancelEventArgs
    {
        internal ASPxDataUpdatingEventArgs(OrderedDictionary keys, OrderedDictionary oldValues, OrderedDictionary newValues)
        {
            Keys = keys;
            OldValues = oldValues;
            NewValues = newValues;
        }

        public OrderedDictionary Keys { get; }

        public OrderedDictionary OldValues { get; }

        public OrderedDictionary NewValues { get; }
    }

    /// <summary>Raised before an update or insert; any error or row error keeps the row in edit.</summary>
    public class ASPxDataValidationEventArgs : EventArgs
    {
        internal ASPxDataValidationEventArgs(OrderedDictionary newValues)
        {
            NewValues = newValues;
        }

        public OrderedDictionary NewValues { get; }

        public Dictionary<GridViewColumn, string> Errors { get; } = new Dictionary<GridViewColumn, string>();

        public string RowError { get; set; } = string.Empty;
    }

    /// <summary>Raised when the new row is laid out; NewValues fill its editors.</summary>
    public class ASPxDataInitNewRowEventArgs : EventArgs
    {
        internal ASPxDataInitNewRowEventArgs(OrderedDictionary newValues)
        {
            NewValues = newValues;
        }

        public OrderedDictionary NewValues { get; }
    }
}
