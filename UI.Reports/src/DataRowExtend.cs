/*
 * Adds a DataRow extension that writes a value only when the row's table has that column and
 * otherwise does nothing.
 */
using System;
using System.Data;
using System.Linq;

namespace UI.Reports
{
    public static class DataRowExtend
    {
        public static void SetDataRowValue(this DataRow dr, string columnName, object value)
        {
            if (dr.Table.Columns.Contains(columnName))
            {
                dr[columnName] = value;
            }
        }
    }
}
