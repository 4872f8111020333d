/*
 * Class attributes that name the table or view an entity is written to (MapTableAttribute) and the
 * one it is read from (MapTableLoadListAttribute). Both expose the name and id column through
 * IMapTableAttribute.
 */
using System;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Tabulka (pohled), do ktere se entita uklada. Uklada se do TableNamePure (jmeno bez koncovky _VW).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class MapTableAttribute : cz.belletix.db.Mapping.TableAttribute, IMapTableAttribute
    {
        public MapTableAttribute() { }

        public MapTableAttribute(string tableName, string idColumn) : base(tableName, idColumn) { }

        public string IdColumnName
        {
            // IdColumnName is another name for the inherited IdColumn; both read and write the
            // same value.
            get { return this.IdColumn; }
            set { this.IdColumn = value; }
        }

        /// <summary>
        /// Jmeno tabulky pro zapis (bez koncovky _VW pohledu)
        /// </summary>
        public string TableNamePure
        {
            get
            {
                // Null becomes empty. The suffix is matched case-insensitively: "OSOBA_VW" gives
                // "OSOBA", "osoba_vw" gives "osoba", and a name without the suffix is returned
                // unchanged.
                string name = this.TableName ?? string.Empty;
                return name.EndsWith("_VW", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 3) : name;
            }
        }

        public static MapTableAttribute GetTableAttribute(Type type)
        {
            // The search includes base classes; it returns null when no class in the chain carries
            // the attribute.
            return (MapTableAttribute)Attribute.GetCustomAttribute(type, typeof(MapTableAttribute), true);
        }
    }

    /// <summary>
    /// Tabulka (pohled), ze ktere se entita nacita
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class MapTableLoadListAttribute : Attribute, IMapTableAttribute
    {
        public MapTableLoadListAttribute() { }

        public MapTableLoadListAttribute(string name, string idColumn)
        {
            this.Name = name;
            this.IdColumn = idColumn;
        }

        public string Name { get; set; }

        public string IdColumn { get; set; }

        /// <summary>
        /// Read-only alias of Name, required by IMapTableAttribute.
        /// </summary>
        public string TableName
        {
            get { return this.Name; }
        }

        public static MapTableLoadListAttribute GetTableAttribute(Type type)
        {
            return (MapTableLoadListAttribute)Attribute.GetCustomAttribute(type, typeof(MapTableLoadListAttribute), true);
        }
    }
}
