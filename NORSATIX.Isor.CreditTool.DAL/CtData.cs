/*
 * Builds a list of entities from a query: DBLib returns a DataTable, and each row becomes a new T
 * whose public properties take the columns of the same name, ignoring case. An empty result gives
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using cz.belletix.db;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Nacteni radku tabulek CT_* do entit: sloupec se plni do vlastnosti stejneho jmena (bez ohledu na velikost pismen).
    /// </summary>
    public static class CtData
    {
        public static List<T> Select<T>(DBLib db, string sql, ParameterCollection pc) where T : new()
        {
            DataTable dt = db.GetDataTable(sql, pc);
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (DataColumn column in dt.Columns)
                {
                    // The lookup runs per cell, and a column with no matching property is skipped
                    // silently, so a renamed property just stays at its default.
                    PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    // A NULL cell leaves the default: null for nullable properties, 0 or false
                    // otherwise.
                    if (property == null || row.IsNull(column))
                        continue;
                    // Convert.ChangeType rejects Nullable<T>, so the underlying type is used: a
                    // decimal 12 bound to long? becomes 12L. A failed or overflowing conversion
                    // throws, and no list is returned.
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, Convert.ChangeType(row[column], type), null);
                }
                list.Add(item);
            }
            return list;
        }
    }
}
