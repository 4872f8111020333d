/*
 * Loads countries from RM_COUNTRY that are valid at the application's current local time. GetAll
 * and GetByIds build the SQL and its parameters, and GetData runs it and maps each row through
 * MapEntity. The validity date is passed as the @NOW parameter from DateTime.Now, not from the
 * database clock.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.DatabaseConnections;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NORSATIX.Isor.CreditTool.Data.Ciselniky
{
    public class RM_Country : BaseEntity
    {
        public Int64 Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }

        public override string DisplayField
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// Ordered by name.
        /// </summary>
        public static List<RM_Country> GetAll()
        {
            DBLib dbLib = DatabaseConnections.GetConnectionDB();
            string sql = "SELECT * FROM RM_COUNTRY WHERE @NOW BETWEEN VALIDFROM AND VALIDTO ORDER BY NAME";
            ParameterCollection pc = new ParameterCollection(dbLib);
            pc.AddDateTime("NOW", DateTime.Now);

            return GetData(dbLib, sql, pc);
        }

        /// <summary>
        /// Null or empty input returns an empty list without touching the database.
        /// </summary>
        public static List<RM_Country> GetByIds(List<Int64> ids)
        {
            if (ids == null || ids.Count == 0)
                return new List<RM_Country>();

            DBLib dbLib = DatabaseConnections.GetConnectionDB();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM RM_COUNTRY WHERE @NOW BETWEEN VALIDFROM AND VALIDTO AND IDCOUNTRY IN (");
            ParameterCollection pc = new ParameterCollection(dbLib);
            pc.AddDateTime("NOW", DateTime.Now);

            // Adds one numbered parameter for each id; for ids [5, 9] the SQL ends "IN
            // (@id0,@id1)" after the trailing comma is trimmed. Invalid or unknown ids simply
            // yield no row, and the rows do not have to follow the order of the input.
            for (int i = 0; i < ids.Count; i++)
            {
                string name = string.Format("id{0}", i);
                sql.AppendFormat("@{0},", name);
                pc.Add(name, ids[i]);
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(")");

            return GetData(dbLib, sql.ToString(), pc);

        }

        /// <summary>
        /// Overload for SQL without parameters; it builds an empty ParameterCollection on the given
        /// connection.
        /// </summary>
        private static List<RM_Country> GetData(DBLib dbLib, string sql)
        {
            ParameterCollection pc = new ParameterCollection(dbLib);
            return GetData(dbLib, sql, pc);
        }


        private static List<RM_Country> GetData(DBLib dbLib, string sql, ParameterCollection pc)
        {
            // The DataTable is disposed once the rows are mapped; the returned list does not
            // depend on it.
            using (DataTable dt = new DataTable())
            {
                dbLib.FillDataTable(dt, sql, pc);
                List<RM_Country> list = new List<RM_Country>();
                foreach (DataRow rowDB in dt.Rows)
                {
                    RM_Country en = new RM_Country();
                    list.Add(en);
                    MapEntity(rowDB, ref en);
                }
                return list;
            }
        }

        /// <summary>
        /// A NULL column leaves the property at its default, 0 for Id and null for Name and Code,
        /// instead of throwing.
        /// </summary>
        private static void MapEntity(DataRow source, ref RM_Country target)
        {
            if (source["IDCOUNTRY"] != DBNull.Value) target.Id = Convert.ToInt64(source["IDCOUNTRY"]);
            if (source["NAME"] != DBNull.Value) target.Name = source["NAME"].ToString();
            if (source["CODE"] != DBNull.Value) target.Code = source["CODE"].ToString();
        }
    }
}
