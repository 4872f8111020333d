/*
 * Loads rows of RM_INDUSTRY into read-only Industry objects, together with the code and name of
 * the linked RM_LIST row that serves as the bucket. Every query starts from sqlSelectString,
 * appends its own join and where text, fills a DataTable through DBLib and maps each row with
 * Fill. The id and list lookups then fetch the Sector with a second query on the same connection;
 * the code lookups do not. Overloads without a DBLib open a connection from DatabaseConnections
 * and dispose it when the call ends, while overloads taking a DBLib use the caller's connection.
 * The LANG value set at load time decides whether Name and Note return the Czech or the English
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using cz.belletix.db;
using System.Web;
using System.Web.Caching;
using NORSATIX.Isor.Common.DatabaseConnections;

namespace NORSATIX.Isor.Common.Lists
{
    /// <summary>
    /// Instances come only from the static lookups here or from a subclass, because the constructor
    /// is protected and every property has a protected setter, so callers get a read-only snapshot
    /// of one row.
    /// </summary>
    public class Industry
    {

        /// <summary>
        /// Read by Name and Note: only the exact value "ENG" selects the English columns, and "CZ",
        /// null or any other text falls back to Czech. The lookups set it from their lang argument,
        /// except GetValidByCode and GetValidByCodeNumber, which always set "CZ".
        /// </summary>
        protected string LANG = "CZ";

        protected Industry() { }

        public Int64 Id { get; protected set; }
        public Int64 IdSector { get; protected set; }
        /// <summary>
        /// Set by a second query through Sector.GetById after Fill. It stays null on objects from
        /// GetValidByCode and GetValidByCodeNumber, and SectorName and SectorDF then return empty
        /// strings.
        /// </summary>
        public Sector Sector { get; protected set; }
        public string Code { get; protected set; }
        public string CodeNumber { get; protected set; }
        public string NameCz { get; protected set; }
        public string NameEn { get; protected set; }
        public string NoteEn { get; protected set; }
        public string NoteCz { get; protected set; }
        /// <summary>
        /// Null when the industry has no bucket; BucketName and BucketCode come from the LEFT JOIN
        /// on RM_LIST in sqlSelectString and are then empty as well.
        /// </summary>
        public Nullable<Int64> IdBucket { get; protected set; }
        public string BucketName { get; protected set; }
        public string BucketCode { get; protected set; }
        public string HeatMap { get; protected set; }

        /// <summary>
        /// The comparison is exact and case-sensitive: LANG "ENG" returns NameEn, while "eng" or
        /// "CZ" returns NameCz.
        /// </summary>
        public string Name { get { return LANG == "ENG" ? this.NameEn : this.NameCz; } }
        public string Note { get { return LANG == "ENG" ? this.NoteEn : this.NoteCz; } }
        public string SectorName { get { return this.Sector != null ? this.Sector.Name : String.Empty; } }
        public string SectorDF { get { return this.Sector != null ? this.Sector.DisplayField : String.Empty; } }
        
        public string DisplayField
        {
            get
            {
                // For Code "A1" and LANG "ENG" this gives "A1 - " followed by NameEn;
                // string.Format writes a null part as empty text.
                return string.Format("{0} - {1}", this.Code, this.Name);
            }
        }


        // --------------------- vsechny

        public static Industry GetById(Int64 id)
        {
            // Overloads without a DBLib default lang to "CZ" and onlyValid to false and all end in
            // the four-argument version, which opens a connection for this single call.
            return GetById(id, "CZ");
        }

        public static Industry GetById(Int64 id, bool onlyValid)
        {
            return GetById(id, "CZ", onlyValid);
        }

        public static Industry GetById(Int64 id, string lang)
        {
            return GetById(id, lang, false);
        }

        public static Industry GetById(Int64 id, string lang, bool onlyValid)
        {
            // The using block disposes the connection only after the inner lookup returns, so the
            // Sector query it makes still runs on an open connection.
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB()) {
                return GetById(db, id, lang, onlyValid);
            }
        }

        public static Industry GetById(DBLib db, Int64 id)
        {
            // Overloads taking a DBLib leave the connection open; the caller owns it and must
            // dispose it.
            return GetById(db, id, "CZ");
        }

        public static Industry GetById(DBLib db, Int64 id, bool onlyValid)
        {
            return GetById(db, id, "CZ", onlyValid);
        }

        public static Industry GetById(DBLib db, Int64 id, string lang)
        {
            return GetById(db, id, lang, false);
        }

        public static Industry GetById(DBLib db, Int64 id, string lang, bool onlyValid)
        {
            Industry target = null;

            // With onlyValid true the row must also satisfy SYSDATE BETWEEN VALIDFROM AND VALIDTO,
            // which is inclusive at both ends, so a row whose VALIDTO has passed counts as not
            // found and null is returned.
            string sql = sqlSelectString + "where I.IDINDUSTRY = @ID" + (onlyValid ? "  AND SYSDATE BETWEEN I.VALIDFROM AND I.VALIDTO" : "");
            ParameterCollection parameters = new ParameterCollection(db);
            parameters.AddLong("ID", id);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, sql, parameters);

            // Only the first row is used if several match, and no row gives null. Sector is
            // fetched after Fill because it needs IdSector from the row.
            if (dt.Rows.Count > 0)
            {
                target = new Industry();
                target.LANG = lang;
                Fill(dt.Rows[0], ref target);

                // Sector is loaded without the lang argument, unlike in GetListBySector.
                target.Sector = Sector.GetById(db, target.IdSector);
            }

            return target;
        }

        public static Industry GetValidByCode(string code)
        {
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                return GetValidByCode(db, code);
            }
        }

        public static Industry GetValidByCode(DBLib db, string code)
        {
            Industry target = null;

            // Always filters to currently valid rows and fixes LANG to "CZ" regardless of the
            // caller; Sector is not loaded.
            string sql = sqlSelectString + "where I.CODE = @C AND SYSDATE BETWEEN I.VALIDFROM AND I.VALIDTO";
            ParameterCollection parameters = new ParameterCollection(db);
            parameters.AddString("C", code);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, sql, parameters);

            if (dt.Rows.Count > 0)
            {
                target = new Industry();
                target.LANG = "CZ";
                Fill(dt.Rows[0], ref target);
            }

            return target;
        }

        public static Industry GetValidByCodeNumber(string codeNumber)
        {
            // Same as GetValidByCode but matched on CODE_NUMBER; there is no overload for an
            // existing connection, so each call opens and disposes its own.
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                Industry target = null;

                string sql = sqlSelectString + "where I.CODE_NUMBER = @C AND SYSDATE BETWEEN I.VALIDFROM AND I.VALIDTO";
                ParameterCollection parameters = new ParameterCollection(db);
                parameters.AddString("C", codeNumber);

                DataTable dt = new DataTable();
                db.FillDataTable(dt, sql, parameters);

                if (dt.Rows.Count > 0)
                {
                    target = new Industry();
                    target.LANG = "CZ";
                    Fill(dt.Rows[0], ref target);
                }

                return target;
            }
        }

        /// <summary>
        /// Pokud aktualne platna data na Industry neobsahuji Industry se zadanym id, 
        /// a v cachovanych datech existuje Industry se zadanym id, 
        /// tak podle zcahovanych dat je targetIndustry Industry,
        /// ktera uz v aktualnich datech figuruje a ma stejny kod.
        /// Pokud aktualni i cachova data neobsahuji dane id,
        /// tak neteme nic se nedeje.
        /// </summary>
        /// <param name="id">id preferovane industry</param>
        /// <returns>Id Industry kterou je toto volani overovano</returns>
        public static Nullable<Int64> CheckIdIndustryByValidityOrCode(object id)
        {
            // A null id returns null at once; any other value goes through Convert.ToInt64, so a
            // DBNull or a non-numeric string throws instead of returning null.
            if (id == null) return null;

            // This overload opens a separate connection for each of up to three lookups; the DBLib
            // overload below runs them all on one connection.
            Industry so = Industry.GetById(Convert.ToInt64(id), true);
            if (so != null) return so.Id;

            Industry oldSo = Industry.GetById(Convert.ToInt64(id), false);
            if (oldSo == null) return null;

            // Trace: if id 10 is valid now, 10 is returned. If id 10 exists only outside its
            // validity and has Code "X", the Id of the row currently valid with Code "X" is
            // returned, or null if there is none.
            Industry newSo = Industry.GetValidByCode(oldSo.Code);
            if (newSo != null) return newSo.Id;

                 return null;
        }

        public static Nullable<Int64> CheckIdIndustryByValidityOrCode(DBLib db, object id)
        {
            // Same steps as the overload above, all on the caller's connection.
            if (id == null) return null;

            Industry so = Industry.GetById(db, Convert.ToInt64(id), true);
            if (so != null) return so.Id;

            Industry oldSo = Industry.GetById(db, Convert.ToInt64(id), false);
            if (oldSo == null) return null;

            Industry newSo = Industry.GetValidByCode(db, oldSo.Code);
            if (newSo != null) return newSo.Id;

            return null;
        }

        public static List<Industry> GetListByNaceCode(Int64 idNaceCode)
        {
            return GetListByNaceCode(idNaceCode, "CZ");
        }

        public static List<Industry> GetListByNaceCode(Int64 idNaceCode, string lang)
        {
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                List<Industry> target = new List<Industry>();

                string sql = sqlSelectString +
                    string.Format(
                        "inner join RM_NACECODEINDUSTRY NI on NI.IDINDUSTRY = I.IDINDUSTRY where {0} and {1} and NI.IDNACECODE = @IDNACECODE",
                        Extensions.ValidityString.Replace("#", "I"), Extensions.ValidityString.Replace("#", "NI"));
                ParameterCollection parameters = new ParameterCollection(db);
                parameters.AddLong("IDNACECODE", idNaceCode);

                DataTable dt = new DataTable();
                db.FillDataTable(dt, sql, parameters);

                // Runs one extra Sector query per row on the same connection; an idNaceCode with
                // no links gives an empty list, not null.
                foreach (DataRow dr in dt.Rows)
                {
                    Industry industry = new Industry();
                    industry.LANG = lang;
                    Fill(dr, ref industry);
                    industry.Sector = Sector.GetById(db, industry.IdSector);
                    target.Add(industry);
                }

                return target;
            }
        }

        public static Int64 GetCountByNaceCode(Int64 idNaceCode)
        {
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                Int64 target = 0;

                // Uses the same join and conditions as GetListByNaceCode, without the bucket join,
                // and lets the database count instead of loading rows; count(*) returns 0 when
                // nothing matches.
                string sql = string.Format("select count(*) from RM_INDUSTRY I inner join RM_NACECODEINDUSTRY NI on NI.IDINDUSTRY = I.IDINDUSTRY where {0} and {1} and NI.IDNACECODE = @IDNACECODE",
                        Extensions.ValidityString.Replace("#", "I"), Extensions.ValidityString.Replace("#", "NI"));
                ParameterCollection parameters = new ParameterCollection(db);
                parameters.AddLong("IDNACECODE", idNaceCode);

                DataTable dt = new DataTable();
                target = db.GetLongResult(sql, parameters);

                return target;
            }
        }

        public static List<Industry> GetListByNaceCodeAndSector(Int64 idNaceCode, Int64 idSector)
        {
            return GetListByNaceCodeAndSector(idNaceCode, idSector, "CZ");
        }

        public static List<Industry> GetListByNaceCodeAndSector(Int64 idNaceCode, Int64 idSector, string lang)
        {
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                List<Industry> target = new List<Industry>();

                // Like GetListByNaceCode with an added I.IDSECTOR filter, so only industries of
                // that sector that are linked to the NACE code are returned.
                string sql = sqlSelectString +
                    string.Format(
                        "inner join RM_NACECODEINDUSTRY NI on NI.IDINDUSTRY = I.IDINDUSTRY where {0} and {1} and NI.IDNACECODE = @IDNACECODE and I.IDSECTOR = @IDSECTOR",
                        Extensions.ValidityString.Replace("#", "I"), Extensions.ValidityString.Replace("#", "NI"));
                ParameterCollection parameters = new ParameterCollection(db);
                parameters.AddLong("IDNACECODE", idNaceCode);
                parameters.AddLong("IDSECTOR", idSector);

                DataTable dt = new DataTable();
                db.FillDataTable(dt, sql, parameters);

                foreach (DataRow dr in dt.Rows)
                {
                    Industry industry = new Industry();
                    industry.LANG = lang;
                    Fill(dr, ref industry);
                    industry.Sector = Sector.GetById(db, industry.IdSector);
                    target.Add(industry);
                }

                return target;
            }
        }

        public static List<Industry> GetListBySector(Int64 idSector)
        {
            return GetListBySector(idSector, "CZ");
        }

        public static List<Industry> GetListBySector(Int64 idSector, string lang)
        {
            using (DBLib db = DatabaseConnections.DatabaseConnections.GetConnectionDB()) {
                return GetListBySector(db, idSector, lang);
            }
        }

        public static List<Industry> GetListBySector(DBLib db, Int64 idSector)
        {
            return GetListBySector(db, idSector, "CZ");
        }

        public static List<Industry> GetListBySector(DBLib db, Int64 idSector, string lang)
        {
            List<Industry> target = new List<Industry>();

            // Only the industry row's validity is checked here, because this query has no link
            // table.
            string sql = sqlSelectString + string.Format("where {0} and I.IDSECTOR = @IDSECTOR", Extensions.ValidityString.Replace("#", "I"));
            ParameterCollection parameters = new ParameterCollection(db);
            parameters.AddLong("IDSECTOR", idSector);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, sql, parameters);

            foreach (DataRow dr in dt.Rows)
            {
                Industry industry = new Industry();
                industry.LANG = lang;
                Fill(dr, ref industry);
                // Unlike the other list lookups, lang is passed on here, so the Sector is loaded
                // in the same language as the industries.
                industry.Sector = Sector.GetById(db, industry.IdSector, lang);
                target.Add(industry);
            }

            return target;
        }

        /// <summary>
        /// Copies the twelve columns of sqlSelectString by name, so any query passed to Fill must
        /// select them under these exact names, including the BUCKETCODE and BUCKETNAME aliases. It
        /// sets neither LANG nor Sector; the callers do that.
        /// </summary>
        protected static void Fill(DataRow dr, ref Industry target)
        {
            target.Id = dr.GetLong("IDINDUSTRY");
            target.Code = dr.GetString("CODE");
            target.CodeNumber = dr.GetString("CODE_NUMBER");
            target.NameCz = dr.GetString("NAME_CZ");
            target.NameEn = dr.GetString("NAME_EN");
            target.NoteCz = dr.GetString("NOTE_CZ");
            target.NoteEn = dr.GetString("NOTE_EN");
            target.IdSector = dr.GetLong("IDSECTOR");
            target.IdBucket = dr.GetLongN("IDBUCKET");
            target.BucketCode = dr.GetString("BUCKETCODE");
            target.BucketName = dr.GetString("BUCKETNAME");
            target.HeatMap = dr.GetString("HEATMAP");
        }

        /// <summary>
        /// Ends with a space because callers append their join or where text directly. The LEFT
        /// JOIN keeps industries that have no bucket, with null bucket columns.
        /// </summary>
        protected static string sqlSelectString = "select I.IDINDUSTRY, I.CODE, I.CODE_NUMBER, I.NAME_CZ, I.NAME_EN, I.NOTE_CZ, I.NOTE_EN, I.IDBUCKET, B.CODE BUCKETCODE, B.NAME BUCKETNAME, I.IDSECTOR, I.HEATMAP from RM_INDUSTRY I LEFT JOIN RM_LIST B ON B.IDLIST = I.IDBUCKET ";
    }
}
