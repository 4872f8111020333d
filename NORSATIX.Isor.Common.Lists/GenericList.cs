/*
 * Loads the entries of any RM_LIST list group as small Id/Code/Name objects, choosing the English
 * or default name from the caller's language code. GetList returns a group's entries valid at
 * SYSDATE in ORDERNUM order. One GetOne overload finds a single entry by IDLIST regardless of
 * validity. The other finds one by group and code among currently valid entries. Every result
 * passes through the private constructor, the one place where the name is chosen.
 */
using cz.belletix.db;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System;

namespace NORSATIX.Isor.Common.Lists
{
    public class GenericList
    {
        public const string OPCE_FREKVENCE = "OPCE_FREKVENCE";
        public const string OPCE_LIMIT_MS = "OPCE_LIMIT_MS";
        public const string OPCE_KDO_MA_PRAVO = "OPCE_KDO_MA_PRAVO";
        public const string OPCE_MS_POPLATEK_TYP = "OPCE_MS_POPLATEK_TYP";

        public long Id { get; private set; }
        public string Code { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// Returns Name unchanged.
        /// </summary>
        public string DisplayField { get { return this.Name; } }

        /// <summary>
        /// codeLanguage must not be null because Equals is called on it. Example: with "eng" and a
        /// non-null NAMEENG, Name is NAMEENG. With "eng" and a null NAMEENG, or with any other
        /// language, Name is NAME, and it falls back to an empty string when NAME is null as well.
        /// </summary>
        private GenericList(DataRow dr, string codeLanguage)
        {
            this.Id = Convert.ToInt64(dr["IDLIST"]);
            this.Code = dr["CODE"].ToString();
            this.Name = codeLanguage.Equals("ENG", StringComparison.InvariantCultureIgnoreCase) && dr["NAMEENG"] != DBNull.Value ? dr["NAMEENG"].ToString() : dr["NAME"] != DBNull.Value ? dr["NAME"].ToString() : string.Empty;
        }

        /// <summary>
        /// An unknown group code makes the subquery match nothing, so the result is an empty list
        /// rather than an exception.
        /// </summary>
        public static List<GenericList> GetList(DBLib db, string listGroupCode, string codeLanguage)
        {
            string cmd = "SELECT L.IDLIST, L.CODE, L.NAME, L.NAMEENG\r\n" +
                                "FROM RM_LIST L\r\n" +
                                "WHERE L.IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = @CODE) \r\n" +
                                "AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO\r\n" +
                                "ORDER BY L.ORDERNUM";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddString("CODE", listGroupCode);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, cmd, pc);

            return (from row in dt.Rows.Cast<DataRow>()
                    select new GenericList(row, codeLanguage)).ToList();
        }

        /// <summary>
        /// Unlike the group overload, this lookup ignores VALIDFROM/VALIDTO, so expired entries are
        /// found too.
        /// </summary>
        public static GenericList GetOne(DBLib db, long id, string codeLanguage)
        {
            string cmd = "SELECT L.IDLIST, L.CODE, L.NAME, L.NAMEENG\r\n" +
                                "FROM RM_LIST L\r\n" +
                                "where IDLIST = @ID";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID", id);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, cmd, pc);

            // Returns null for an unknown id instead of throwing.
            if (dt.Rows.Count == 0)
                return null;
            else
                return new GenericList(dt.Rows[0], codeLanguage);
        }

        /// <summary>
        /// Only entries valid at SYSDATE match; if several share the code, the first returned row
        /// is used.
        /// </summary>
        public static GenericList GetOne(DBLib db, string listGroupCode, string listCode, string codeLanguage)
        {
            string cmd = "SELECT L.IDLIST, L.CODE, L.NAME, L.NAMEENG\r\n" +
                                "FROM RM_LIST L\r\n" +
                                "WHERE L.IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = @CODE) \r\n" +
                                "AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO\r\n" +
                                "AND L.CODE = @CC";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddString("CODE", listGroupCode);
            pc.AddString("CC", listCode);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, cmd, pc);

            if (dt.Rows.Count == 0)
                return null;
            else
                return new GenericList(dt.Rows[0], codeLanguage);
        }
    }
}
