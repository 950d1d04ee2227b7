// Stand-in for DevExpress: shared helpers of the editors (reading data sources, comparing edit values).
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DevExpress.XtraEditors
{
    internal static class EditorHelper
    {
        /// <summary>The rows of a data source: a DataTable's default view, a DataView, an IList or any sequence.</summary>
        public static IList GetList(object dataSource)
        {
            if (dataSource is IListSource source) return source.GetList();
            if (dataSource is IList list) return list;
            var rows = new ArrayList();
            if (dataSource is IEnumerable items)
            {
                foreach (object item in items) rows.Add(item);
            }
            return rows;
        }

        /// <summary>The value of a column or property of a row; the row itself when no member is named.</summary>
        public static object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView view) return view.Row.Table.Columns.Contains(member) ? view[member] : null;
            if (row is DataRow dataRow) return dataRow.Table.Columns.Contains(member) ? dataRow[member] : null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property?.GetValue(row);
        }

        /// <summary>Equality of edit values that tolerates the numeric type (0 and 0D), enums against numbers, and text against values.</summary>
        public static bool SameValue(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        static bool IsNumber(object value)
        {
            return value is Enum || value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal;
        }
    }
}
