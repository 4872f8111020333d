/*
 * Wraps a DBLib database connection and maps objects to table rows through reflection over
 * MapColumn and MapTable attributes. Saving reads each mapped property and turns its value into a
 * typed parameter in AddParameter. It then hands the collection to DBLib.InsertOrUpdateRecord. For
 * class hierarchies, each level is written to its own table in base-first order, and the returned
 * id is passed down to the next level. Loading runs a select by id per table, requires exactly one
 * row, and copies each mapped column back through MapProperty, which converts database values to
 * the property's exact type. Instances come only from CreateDBLib, which sets the single DBLib
 * that every method uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using NORSATIX.Isor.Common.Utils;
using cz.belletix.db;
using cz.belletix.db.Mapping;

namespace NORSATIX.Isor.Common.Data
{
    public class DBLib_Wrapper
    {
        /// <summary>
        /// The underlying connection. It is assigned only in CreateDBLib, so every instance built
        /// there has one before any other member is used.
        /// </summary>
        private DBLib dbLib;

        public cz.belletix.db.DBLib DBLib
        {
            get { return this.dbLib; }
        }

        public bool IsTransactionOpen
        {
            get { return this.dbLib.IsTransactionOpen; }
        }

        public bool BeginTransaction()
        {
            return this.dbLib.BeginTransaction();
        }
        public void CommitTransaction()
        {
            this.dbLib.CommitTransaction();
        }
        public void RollbackTransaction()
        {
            this.dbLib.RollbackTransaction();
        }

        public DataTable GetDataTable(string sql, ParameterCollection pc)
        {
            return this.dbLib.GetDataTable(sql, pc);
        }
        public ParameterCollection GetParameterCollection()
        {
            return new ParameterCollection(this.dbLib);
        }

        /// <summary>
        /// Private so that callers must go through CreateDBLib, which is what fills dbLib.
        /// </summary>
        private DBLib_Wrapper()
        {
        }

        public static DBLib_Wrapper CreateDBLib(string provider, string initCommand, string connectionString)
        {
            DBLib_Wrapper wrapper = new DBLib_Wrapper();
            // initCommand must not be null. An empty command is replaced by an Oracle ALTER
            // SESSION statement that sets the session's sort order, while a non-empty one is
            // passed to DBLib unchanged.
            if (initCommand.Length == 0)
                initCommand = "ALTER SESSION SET NLS_SORT = 'XCZECH_PUNCTUATION'";
            wrapper.dbLib = DBLib.CreateDBLib(provider, initCommand, connectionString);
            return wrapper;
        }

        /// <summary>
        /// Prepsani (jednoducheho) zaznamu parametry z listu columnNames z objektu objToSave jen s moznosti <b>updater</b>
        /// </summary>
        /// <param name="typ">Typ objektu (pocatecni)</param>
        /// <param name="objToSave">Objekt s daty</param>
        /// <param name="id">Id objektu v DB, pokud je &lt; 1 vlozi se jako novy</param>
        /// <param name="columnNames">Nazvy sloupcu, ktere se maji ukladat (musi byt Ok v objektu pro UPDATE)</param>
        /// <returns></returns>
        public long UpdateRecordSimple(Type typ, object objToSave, long id, List<string> columnNames)
        {
            long result = 0;
            // A null or empty list is refused before any reflection or database work.
            if (columnNames == null || columnNames.Count == 0)
                throw new Exception(string.Format("UpdateRecordSimple(typ='{0}', objToSave=object, id={1}, columnNames=empty) - No data to update defined.", typ.FullName, id));

            ParameterCollection lpam = this.GetParameterCollection();
            //name of column --> property
            Dictionary<string, PropertyInfo> lMembers = MapColumnAttribute.GetColumnAttributesToSave(typ);

            // Only requested names that are also saveable mapped columns of typ become parameters.
            // The match is exact and case-sensitive, and unknown names are skipped silently.
            // Example: columnNames ["CIS_KOD", "X"] with CIS_KOD mapped yields one parameter and
            // ignores X.
            foreach (string lColumnName in columnNames.Where(cln => lMembers.Keys.Contains(cln, StringComparer.InvariantCulture)))
            {
                PropertyInfo lInfo = lMembers[lColumnName];
                // objToSave must be an instance of typ or a subtype, because the PropertyInfo
                // comes from typ.
                object lColumnValue = lInfo.GetValue(objToSave, null);
                AddParameter(lpam, lColumnName, lColumnValue, lInfo.PropertyType);
            }

            int cnt = 0;
            // Parameters is counted by enumeration. Zero here means none of the requested names
            // was mapped, which is reported separately from an empty request.
            foreach (var par in lpam.Parameters)
                cnt++;
            if (cnt == 0)
                throw new Exception(string.Format("UpdateRecordSimple(typ='{0}', objtoSave=<value>, id={1}, columnNames={2}) - Data to update defined but no any found as updateable.", typ.FullName, id, string.Join(", ", columnNames.ToArray())));

            MapTableAttribute lTableAttribute = MapTableAttribute.GetTableAttribute(typ);
            // Writes only the chosen columns into typ's own table with alwaysInsert false, and
            // returns the id that DBLib reports for the written row.
            id = dbLib.InsertOrUpdateRecord(lTableAttribute.TableNamePure, typ.Name, lTableAttribute.IdColumn, id, false, lpam);
            result = id;
            return result;
        }

        /// <summary>
        /// Turns one property value into a parameter of matching database type. Nullable types are
        /// recognised by their generic type name, and only bool?, int?, long?, decimal? and
        /// DateTime? are accepted; any other nullable throws NotSupportedException. Booleans are
        /// stored as numbers: true gives 1, false gives 0, and a null bool? stays null. Every other
        /// type goes to Add, with null replaced by DBNull.Value.
        /// </summary>
        private void AddParameter(ParameterCollection pac, string columnName, object columnValue, Type valueType)
        {
            if (string.Compare(valueType.Name, typeof(Nullable<>).Name) == 0) // nullable type
            {
                if (valueType == typeof(Nullable<bool>)) { pac.AddInt(columnName, columnValue == null ? null : new int?((bool)columnValue ? 1 : 0)); }
                else if (valueType == typeof(Nullable<int>)) { pac.AddInt(columnName, columnValue); }
                else if (valueType == typeof(Nullable<long>)) { pac.AddLong(columnName, columnValue); }
                else if (valueType == typeof(Nullable<decimal>)) { pac.AddDecimal(columnName, columnValue); }
                else if (valueType == typeof(Nullable<DateTime>)) { pac.AddDateTime(columnName, columnValue); }
                else throw new NotSupportedException(string.Format("AddParameter - Typ {0} není podporován", valueType.FullName));
            }
            else if (valueType == typeof(bool)) { pac.AddInt(columnName, ((bool)columnValue ? 1 : 0)); }
            else pac.Add(columnName, columnValue == null ? DBNull.Value : columnValue);
        }

        /// <summary>
        /// Ulozeni objektu do DB
        /// </summary>
        /// <param name="objToSave">Objekt s informaci</param>
        /// <param name="id">Id v DB, pokud &lt; 1, pak vlozi jako novy</param>
        /// <returns></returns>
        /// <param name="alwaysInsert">Pokud se nema UPDATE, ale rovnou INSERT</param>
        public long InsertOrUpdateRecord(Type baseType, object objToSave, long id, bool alwaysInsert)
        {
            // With a null baseType, the object is saved once, including all inherited columns,
            // into the table of its runtime type. Otherwise one row is written per class, from
            // baseType down to the runtime type, each with that class's own columns. baseType must
            // be the runtime type or one of its ancestors, because the walk stops only on reaching
            // it.
            long result = 0; ;
            bool allTheWay;
            Type type;
            List<Type> typeList = new List<Type>();

            type = objToSave.GetType(); //Solution 1/3 - type of object we want to insert

            typeList.Add(type);

            allTheWay = ReferenceEquals(null, baseType);

            if (!allTheWay)
            {
                //we have to load also all inherited types
                while (type != baseType)
                {
                    type = type.BaseType;
                    // Inserting at the front keeps the order base first. Example: for Derived :
                    // Base with baseType Base, the list is [Base, Derived]. With id 0, the Base
                    // row is written first, and its returned id, say 42, is then used for the
                    // Derived row.
                    typeList.Insert(0, type);
                }
            }

            foreach (Type t in typeList)
            {
                Dictionary<string, PropertyInfo> columnAttribs = allTheWay ?
                    MapColumnAttribute.GetColumnAttributesToSaveInclInherited(t) :
                    MapColumnAttribute.GetColumnAttributesToSave(t);
                MapTableAttribute tableAttribute = MapTableAttribute.GetTableAttribute(t);

                //prepare and fill out paramterCollection
                ParameterCollection pc = new ParameterCollection(this.dbLib);

                foreach (string columnName in columnAttribs.Keys)
                {
                    object columnValue = columnAttribs[columnName].GetValue(objToSave, null);
                    Type valueType = columnAttribs[columnName].PropertyType;
                    AddParameter(pc, columnName, columnValue, valueType);
                }

                // id is overwritten by each call, so every later level is written under the id
                // returned for the previous one. alwaysInsert applies to every level.
                id = this.dbLib.InsertOrUpdateRecord(tableAttribute.TableNamePure, t.Name, tableAttribute.IdColumn, id, alwaysInsert, pc);
            }
            result = id;
            return result;
        }        
        /// <summary>
        /// Nacteni objektu z DB
        /// </summary>
        /// <param name="objToLoad">Naplneny objekt (ukazatel - vychozi objekt se nemeni)</param>
        /// <param name="id">Id v DB</param>
        public void LoadRecord(object objToLoad, long id)
        {
            // A single query: the runtime type's table is read with all columns, including
            // inherited ones.
            Dictionary<string, PropertyInfo> columnAttribs = MapColumnAttribute.GetColumnAttributesInclInherited(objToLoad.GetType());
            MapTableAttribute tableAttribute = MapTableAttribute.GetTableAttribute(objToLoad.GetType());
            LoadEntity(objToLoad.GetType(), objToLoad, id, tableAttribute, columnAttribs);
        }
        /// <summary>
        /// Nacteni objektu z DB od zadane <b>baseType</b>
        /// </summary>
        /// <param name="baseType">Vychozi objekt</param>
        /// <param name="objToLoad">Naplneny objekt</param>
        /// <param name="id">Id v DB</param>
        public void LoadRecord(Type baseType, object objToLoad, long id)
        {
            // Delegates with no user id.
            this.LoadRecord(baseType, objToLoad, id, null);
        }
        /// <summary>
        /// Nacteni objektu z DB od zadane <b>baseType</b>
        /// </summary>
        /// <param name="baseType">Vychozi objekt</param>
        /// <param name="objToLoad">Naplneny objekt</param>
        /// <param name="id">Id v DB</param>
        /// <param name="userId">Id uzivatele</param>
        protected void LoadRecord(Type baseType, object objToLoad, long id, long? userId)
        {
            Type type;
            List<Type> typeList = new List<Type>();

            //we have to load both object (objToLoad.GetType and basetype and all inherited)
            type = objToLoad.GetType();
            typeList.Add(type);

            // The same ancestor walk as in InsertOrUpdateRecord, base first. baseType must be the
            // object's type or an ancestor.
            while (type != baseType)
            {
                type = type.BaseType;
                typeList.Insert(0, type);
            }

            foreach (Type t in typeList)
            {
                // Each level uses its own column set and the table named by its MapTableLoadList
                // attribute, so every level's table must hold a row with the same id.
                Dictionary<string, PropertyInfo> columnAttribs = MapColumnAttribute.GetColumnAttributes(t);
                MapTableLoadListAttribute tableAttribute = MapTableLoadListAttribute.GetTableAttribute(t);
                LoadEntity(t, objToLoad, id, tableAttribute, columnAttribs);
            }
        }
        protected void LoadEntity(Type t, object objToLoad, long id, IMapTableAttribute tableAttribute, Dictionary<string, PropertyInfo> columnAttributes)
        {
            ParameterCollection pc;
            // Table and id column names are formatted into the SQL text from the mapping
            // attributes. Only the id value travels as the parameter idv.
            string sql = string.Format("select * from {0} where {1} = @idv", tableAttribute.TableName, tableAttribute.IdColumn);
            pc = new ParameterCollection(this.dbLib);
            pc.Add("idv", id);
            DataTable table = this.dbLib.GetDataTable(t.Name, sql, pc); //Solution 3/3 - map result of query to type
            // Zero rows and more than one row both throw, with the row count and the SQL in the
            // message.
            if (table.Rows.Count != 1) // invalid object
                throw new Exception("Object of type " + t.Name + " is not loaded! table.Rows.Count=" + table.Rows.Count.ToString() + ". Sql:" + sql);
            DataRow row = table.Rows[0];

            MapEntity(objToLoad, row, columnAttributes);
        }
        public void MapEntity(object objToLoad, DataRow row, Dictionary<string, PropertyInfo> columnAttributes)
        {
            MapEntity(objToLoad, row, columnAttributes, null);
        }
        private void MapEntity(object objToLoad, DataRow row, Dictionary<string, PropertyInfo> columnAttributes, TableAttribute tableAttribute)
        {
            foreach (string columnName in columnAttributes.Keys)
            {
                PropertyInfo info = columnAttributes[columnName];
                // Every mapped column must be present in the row, since DataRow's indexer throws
                // ArgumentException for an unknown column name. DBNull becomes null before
                // conversion.
                object obj = row[columnName];
                object value = (obj == DBNull.Value) ? null : obj;
                MapProperty(objToLoad, info, value);
            }
        }
        /// <summary>
        /// Converts a database value to the property's exact type, checking the types in turn; any
        /// type not listed throws. Nullable targets keep null as null. Non-nullable targets pass
        /// null to Convert, which yields 0 for numbers, DateTime.MinValue for dates and an empty
        /// string for strings.
        /// </summary>
        public void MapProperty(object objToLoad, PropertyInfo info, object obj)
        {
            if (info.PropertyType == typeof(Int64))
            {
                info.SetValue(objToLoad, System.Convert.ToInt64(obj), null);
            }
            else if (info.PropertyType == typeof(Int64?))
            {
                info.SetValue(objToLoad, (obj == null) ? (Int64?)null : new Int64?(System.Convert.ToInt64(obj)), null);
            }
            else if (info.PropertyType == typeof(string))
            {
                info.SetValue(objToLoad, System.Convert.ToString(obj), null);
            }
            else if (info.PropertyType == typeof(DateTime))
            {
                info.SetValue(objToLoad, System.Convert.ToDateTime(obj), null);
            }
            else if (info.PropertyType == typeof(DateTime?))
            {
                info.SetValue(objToLoad, (obj == null) ? (DateTime?)null : new DateTime?(System.Convert.ToDateTime(obj)), null);
            }
            else if (info.PropertyType == typeof(decimal))
            {
                info.SetValue(objToLoad, System.Convert.ToDecimal(obj), null);
            }
            else if (info.PropertyType == typeof(decimal?))
            {
                info.SetValue(objToLoad, (obj == null) ? (decimal?)null : new decimal?(System.Convert.ToDecimal(obj)), null);
            }
            else if (info.PropertyType == typeof(double))
            {
                info.SetValue(objToLoad, System.Convert.ToDouble(obj), null);
            }
            else if (info.PropertyType == typeof(double?))
            {
                info.SetValue(objToLoad, (obj == null) ? (double?)null : new double?(System.Convert.ToDouble(obj)), null);
            }
            else if (info.PropertyType == typeof(int))
            {
                info.SetValue(objToLoad, System.Convert.ToInt32(obj), null);
            }
            else if (info.PropertyType == typeof(int?))
            {
                info.SetValue(objToLoad, (obj == null) ? (int?)null : new int?(System.Convert.ToInt32(obj)), null);
            }
            else if (info.PropertyType == typeof(bool))
            {
                // Only a value equal to 1 gives true, matching the 1/0 written by AddParameter. 0,
                // 2 and null all give false.
                info.SetValue(objToLoad, ((System.Convert.ToInt32(obj) == 1) ? true : false), null);
            }
            else if (info.PropertyType == typeof(bool?))
            {
                info.SetValue(objToLoad, (obj == null) ? (bool?)null : new bool?((System.Convert.ToInt32(obj) == 1) ? true : false), null);
            }
            else if (info.PropertyType == typeof(byte[]))
            {
                // A direct cast, so the value must already be a byte array or null.
                info.SetValue(objToLoad, (byte[])obj, null);
            }
            else
            {
                throw new Exception("Invalid type " + info.PropertyType.Name);
            }
        }
        /// <summary>
        /// Performs the same conversions as MapProperty but returns the result through the out
        /// parameter instead of setting a property. bool and bool? are not in this list and reach
        /// the exception.
        /// </summary>
        public void SetValue(out object objToSet, object obj, Type typ)
        {
            if (typ == typeof(Int64))
            {
                objToSet = System.Convert.ToInt64(obj);
            }
            else if (typ == typeof(Int64?))
            {
                objToSet = (obj == null) ? (Int64?)null : new Int64?(System.Convert.ToInt64(obj));
            }
            else if (typ == typeof(string))
            {
                objToSet = System.Convert.ToString(obj);
            }
            else if (typ == typeof(DateTime))
            {
                objToSet = System.Convert.ToDateTime(obj);
            }
            else if (typ == typeof(DateTime?))
            {
                objToSet = (obj == null) ? (DateTime?)null : new DateTime?(System.Convert.ToDateTime(obj));
            }
            else if (typ == typeof(decimal))
            {
                objToSet = System.Convert.ToDecimal(obj);
            }
            else if (typ == typeof(decimal?))
            {
                objToSet = (obj == null) ? (decimal?)null : new decimal?(System.Convert.ToDecimal(obj));
            }
            else if (typ == typeof(double))
            {
                objToSet = System.Convert.ToDouble(obj);
            }
            else if (typ == typeof(double?))
            {
                objToSet = (obj == null) ? (double?)null : new double?(System.Convert.ToDouble(obj));
            }
            else if (typ == typeof(int))
            {
                objToSet = System.Convert.ToInt32(obj);
            }
            else if (typ == typeof(int?))
            {
                objToSet = (obj == null) ? (int?)null : new int?(System.Convert.ToInt32(obj));
            }
            else if (typ == typeof(byte[]))
            {
                objToSet = (byte[])obj;
            }
            else
            {
                throw new Exception("Unsupported type " + typ.Name);
            }
        }
    }

}
