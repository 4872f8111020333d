using System;

namespace cz.belletix.db.Mapping
{
    /// <summary>
    /// Tabulka (nebo pohled) entity a jeji sloupec s ID
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TableAttribute : Attribute
    {
        public virtual string TableName { get; set; }
        public virtual string IdColumn { get; set; }

        public TableAttribute()
        {
        }

        public TableAttribute(string tableName, string idColumn)
        {
            this.TableName = tableName;
            this.IdColumn = idColumn;
        }

        /// <summary>
        /// Atribut tabulky typu instance (vcetne zdedeneho), null kdyz chybi
        /// </summary>
        public static TableAttribute GetTableAttribute(object instance)
        {
            Type typ = instance as Type ?? instance.GetType();
            return (TableAttribute)Attribute.GetCustomAttribute(typ, typeof(TableAttribute), true);
        }
    }
}
