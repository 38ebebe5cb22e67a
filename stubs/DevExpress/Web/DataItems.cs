// Stand-in for DevExpress, written from the program's calls: reading the rows and fields of a bound
// data source (a DataTable or DataView gives DataRowViews, any other list gives its items).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Web
{
    internal static class DataItems
    {
        public static List<object> Read(object dataSource)
        {
            var rows = new List<object>();
            if (dataSource is DataSet set)
                dataSource = set.Tables.Count > 0 ? set.Tables[0] : null;
            if (dataSource is IListSource source)
                dataSource = source.GetList();
            if (dataSource is IEnumerable items)
            {
                foreach (var item in items)
                    rows.Add(item);
            }
            return rows;
        }

        /// <summary>The field's value, or null when the item has no such field (names match in any case).</summary>
        public static object GetValue(object item, string fieldName)
        {
            if (item == null || string.IsNullOrEmpty(fieldName))
                return null;
            var property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
            return property?.GetValue(item);
        }

        public static System.Type GetFieldType(object item, string fieldName)
        {
            if (item == null || string.IsNullOrEmpty(fieldName))
                return null;
            return TypeDescriptor.GetProperties(item).Find(fieldName, true)?.PropertyType;
        }

        public static string ToKey(object value)
        {
            return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }
}
