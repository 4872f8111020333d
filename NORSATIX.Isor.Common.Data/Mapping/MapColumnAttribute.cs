/*
 * Maps entity properties to table columns through attributes, read by reflection from one type or
 * from the whole chain of ancestors. The public lookups all share the Columns or ColumnOfProperty
 * walk, which visits the farthest ancestor first, so a mapping declared in a more derived type
 * overrides an ancestor's mapping.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Mapovani vlastnosti na sloupec tabulky. Bez jmena sloupce plati jmeno vlastnosti; Save = false sloupec jen cte.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MapColumnAttribute : Attribute
    {
        /// <summary>
        /// DeclaredOnly makes each type in the chain report only its own properties, so the walk
        /// does not visit a property twice.
        /// </summary>
        private const BindingFlags cDeclared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public string ColumnName { get; set; }

        /// <summary>
        /// Zda se sloupec uklada (jinak jen nacita)
        /// </summary>
        public bool Save { get; set; }

        /// <summary>
        /// Without arguments, ColumnName stays null, so the property name is used, and the column
        /// is saved.
        /// </summary>
        public MapColumnAttribute() : this(null, true) { }

        public MapColumnAttribute(string columnName) : this(columnName, true) { }

        public MapColumnAttribute(string columnName, bool save)
        {
            this.ColumnName = columnName;
            this.Save = save;
        }

        private static MapColumnAttribute Get(PropertyInfo info)
        {
            return (MapColumnAttribute)Attribute.GetCustomAttribute(info, typeof(MapColumnAttribute), true);
        }

        private static string ColumnOf(PropertyInfo info, MapColumnAttribute attr)
        {
            // A null or empty ColumnName falls back to the property name. For example, [MapColumn]
            // on Name maps to "Name", and [MapColumn("NAZEV")] maps to "NAZEV".
            return string.IsNullOrEmpty(attr.ColumnName) ? info.Name : attr.ColumnName;
        }

        /// <summary>
        /// Typy od nejvzdalenejsiho predka po typ
        /// </summary>
        private static List<Type> Hierarchy(Type type)
        {
            // Same order as the mandatory-property walk, with object excluded. A null type gives
            // an empty list.
            List<Type> types = new List<Type>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                types.Insert(0, t);
            return types;
        }

        private static Dictionary<string, PropertyInfo> Columns(IEnumerable<Type> types, bool toSaveOnly)
        {
            // Keyed by column name, so a later type in the list overwrites an earlier one mapped
            // to the same column. Within one type, two properties on one column leave whichever
            // reflection returns last.
            Dictionary<string, PropertyInfo> result = new Dictionary<string, PropertyInfo>();
            foreach (Type t in types)
            {
                foreach (PropertyInfo info in t.GetProperties(cDeclared))
                {
                    MapColumnAttribute attr = Get(info);
                    // Properties without the attribute are skipped. When toSaveOnly is set,
                    // columns marked Save = false are also left out, so they are read but never
                    // written.
                    if (attr == null || (toSaveOnly && !attr.Save))
                        continue;
                    result[ColumnOf(info, attr)] = info;
                }
            }
            return result;
        }

        /// <summary>
        /// Sloupce vlastnosti deklarovanych primo v typu (sloupec -> vlastnost)
        /// </summary>
        public static Dictionary<string, PropertyInfo> GetColumnAttributes(Type type)
        {
            // Looks only at properties declared on this type; inherited mapped properties are not
            // returned.
            return Columns(new Type[] { type }, false);
        }

        /// <summary>
        /// Sloupce vlastnosti typu i predku (nejdriv predci)
        /// </summary>
        public static Dictionary<string, PropertyInfo> GetColumnAttributesInclInherited(Type type)
        {
            return Columns(Hierarchy(type), false);
        }

        public static Dictionary<string, PropertyInfo> GetColumnAttributesToSave(Type type)
        {
            return Columns(new Type[] { type }, true);
        }

        public static Dictionary<string, PropertyInfo> GetColumnAttributesToSaveInclInherited(Type type)
        {
            return Columns(Hierarchy(type), true);
        }

        /// <summary>
        /// Sloupec vlastnosti deklarovane v typu, null kdyz neni mapovana
        /// </summary>
        public static string GetColumnAttribute(Type type, string propertyName)
        {
            return ColumnOfProperty(new Type[] { type }, propertyName);
        }

        public static string GetColumnAttributeInclInherited(Type type, string propertyName)
        {
            return ColumnOfProperty(Hierarchy(type), propertyName);
        }

        /// <summary>
        /// Keeps the last match along the list, so the most derived mapping of that name wins. The
        /// result is null when no level maps the property.
        /// </summary>
        private static string ColumnOfProperty(IEnumerable<Type> types, string propertyName)
        {
            string result = null;
            foreach (Type t in types)
            {
                foreach (PropertyInfo info in t.GetProperties(cDeclared))
                {
                    if (info.Name != propertyName)
                        continue;
                    MapColumnAttribute attr = Get(info);
                    if (attr != null)
                        result = ColumnOf(info, attr);
                }
            }
            return result;
        }
    }
}
