/*
 * Reads currencies from RM_CURRENCY by validity, code or id, and maps each row to an RM_Currency.
 * All lookups go through GetData, which fills a DataTable and converts the rows with MapEntity.
 * GetValid and GetByCode keep only the rows valid at the database's SYSDATE. GetById and GetByIds
 * match the id alone, so they also return currencies outside their validity range.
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
    public class RM_Currency : BaseEntity
    {
        public Int64 Id { get; set; }

        /// <summary>
        /// EUR, USD, CZK
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }

        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }


        /// <summary>
        /// Sorted by ORDERNUM1 first and by name second.
        /// </summary>
        public static List<RM_Currency> GetValid()
        {
            string sql = "SELECT * FROM RM_CURRENCY WHERE SYSDATE BETWEEN VALIDFROM AND VALIDTO ORDER BY ORDERNUM1,NAME";

            return GetData(sql);
        }

        /// <summary>
        /// Vrací měnu pokud existuje a je platná. Pokud ne vrací null
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static RM_Currency GetByCode(string code)
        {
            // A null or empty code returns null without a query.
            if (string.IsNullOrEmpty(code))
                return null;

            string sql = "SELECT * FROM RM_CURRENCY WHERE SYSDATE BETWEEN VALIDFROM AND VALIDTO AND CODE = @CODE";
            ParameterCollection pc = new ParameterCollection(DatabaseConnections.GetConnectionDB());
            pc.AddString("CODE", code);
            List<RM_Currency> list = GetData(sql, pc);
            // If several valid rows share the code, the first one returned wins.
            if (list.Count > 0)
                return list[0];
            else
                return null;
        }

        /// <summary>
        /// When no row matches, indexing [0] throws, and the catch returns a new RM_Currency with
        /// Id 0 and a null Code instead of null. Every other exception, database errors included,
        /// is swallowed the same way, so callers must check the Id to tell whether a currency was
        /// found.
        /// </summary>
        public static RM_Currency GetById(Int64 id)
        {
            try 
            {
                return GetByIds(new List<Int64> { id })[0];
            }
            catch (Exception) 
            {
                return new RM_Currency();    
            }
        }

        public static List<RM_Currency> GetByIds(List<Int64> ids)
        {
            if (ids == null || ids.Count == 0)
                return new List<RM_Currency>();

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM RM_CURRENCY WHERE IDCURRENCY IN (");
            ParameterCollection pc = new ParameterCollection(DatabaseConnections.GetConnectionDB());

            for (int i = 0; i < ids.Count; i++)
            {
                string name = string.Format("id{0}", i);
                sql.AppendFormat("@{0},", name);
                pc.Add(name, ids[i]);
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(")");

            return GetData(sql.ToString(), pc);
            
        }

        /// <summary>
        /// Creates an empty parameter collection so that parameterless SQL, such as the GetValid
        /// query, can share the same fill-and-map path.
        /// </summary>
        private static List<RM_Currency> GetData(string sql)
        {
            ParameterCollection pc = new ParameterCollection(DatabaseConnections.GetConnectionDB());
            return GetData(sql, pc);
        }

        private static List<RM_Currency> GetData(string sql, ParameterCollection pc)
        {
            using (DataTable dt = new DataTable())
            {
                // Calls GetConnectionDB again here instead of reusing the DBLib that the parameter
                // collection was built with.
                DatabaseConnections.GetConnectionDB().FillDataTable(dt, sql, pc);
                List<RM_Currency> list = new List<RM_Currency>();
                foreach (DataRow rowDB in dt.Rows)
                {
                    RM_Currency en = new RM_Currency();
                    list.Add(en);
                    MapEntity(rowDB, ref en);
                }

                return list;
            }
        }

        /// <summary>
        /// NULL columns leave their defaults: 0, null, or DateTime.MinValue for ValidFrom and
        /// ValidTo.
        /// </summary>
        private static void MapEntity(DataRow source, ref RM_Currency target)
        {
            if (source["IDCURRENCY"] != DBNull.Value) target.Id = Convert.ToInt64(source["IDCURRENCY"]);
            if (source["NAME"] != DBNull.Value) target.Name = source["NAME"].ToString();
            if (source["CODE"] != DBNull.Value) target.Code = source["CODE"].ToString();
            if (source["VALIDFROM"] != DBNull.Value) target.ValidFrom = Convert.ToDateTime(source["VALIDFROM"]);
            if (source["VALIDTO"] != DBNull.Value) target.ValidTo = Convert.ToDateTime(source["VALIDTO"]);
        }


        /// <summary>
        /// Shows the currency code as the display text.
        /// </summary>
        public override string DisplayField
        {
            get
            {
                return this.Code;
            }
        }
    }
}
