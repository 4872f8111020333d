/*
 * Loads and stores NACE codes and their links to industries in a relational database that uses
 * SYSDATE, DUAL and sequences. Each public method opens its own connection through
 * DatabaseConnections.GetConnectionDB and disposes it; the overloads that take a DBLib let a
 * caller run several calls on one connection. Reads build SQL from a shared select string and map
 * each DataRow through a Fill method. NaceCodeNew.Save writes the code row and then passes every
 * entry of NaceCodeIndustryList to NaceCodeIndustry.Save on the same connection, with the code's
 * resolved id. Parent and Industries query the database lazily on first access.
 */
using cz.belletix.db;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NORSATIX.Isor.Common.DatabaseConnections;

namespace NORSATIX.Isor.Common.Lists
{
    /// <summary>
    /// One link row between a NACE code and an industry, with its validity window and the Czech
    /// industry and sector names taken from joined tables.
    /// </summary>
    public class NaceCodeIndustry
    {
        public Int64 Id { get; set; }
        public Int64 IndustryId { get; set; }
        /// <summary>
        /// Nullable here, but Save writes GetValueOrDefault, so a null date is stored as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public string Industry { get; set; }
        public string Sector { get; set; }
        /// <summary>
        /// Joins link, industry and sector rows for one NACE code and returns them in the order the
        /// database gives them, with name_cz columns exposed as Industry and Sector. With validOnly
        /// false every link is returned, expired ones included.
        /// </summary>
        public static List<NaceCodeIndustry> GetList(long idNaceCode, bool validOnly)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                List<NaceCodeIndustry> rtn = new List<NaceCodeIndustry>();

                //sql
                string sql = "select ni.idnacecodeindustry, ni.idindustry, ni.validfrom, ni.validto, i.name_cz industry, s.name_cz sector from rm_nacecodeindustry ni inner join rm_industry i on i.idindustry = ni.idindustry inner join rm_sector s on s.idsector = i.idsector where ni.idnacecode = @idnacecode";
                // Appended after the where clause, so it narrows the result to links whose window
                // contains the database time; under SQL rules a NULL validfrom or validto makes
                // BETWEEN not true, so such rows drop out.
                if(validOnly)
                {
                    sql += " and sysdate between ni.validfrom and ni.validto";
                }

                //parameters
                ParameterCollection pars = new ParameterCollection(dbLibInstance);
                pars.Add("idnacecode", idNaceCode);

                //query run
                DataTable dt = new DataTable();
                dbLibInstance.FillDataTable(dt, sql, pars);

                //process result
                foreach (DataRow dr in dt.Rows)
                {
                    NaceCodeIndustry nci = new NaceCodeIndustry();
                    // Fill reads the column aliases industry and sector defined in the select
                    // above, so renaming them there breaks the mapping.
                    NaceCodeIndustry.Fill(dr, ref nci);
                    rtn.Add(nci);
                }

                return rtn;
            }
        }
        /// <summary>
        /// Takes the caller's open DBLib so it runs on the same connection as the NACE code save.
        /// An Id above zero means an existing row: only the two dates are rewritten and idNaceCode
        /// and IndustryId are ignored. Zero or a negative Id inserts a new link under idNaceCode;
        /// the generated key is not read back, so nci.Id keeps its old value.
        /// </summary>
        public static void Save(DBLib db, NaceCodeIndustry nci, long idNaceCode)
        {
            string sql;
            ParameterCollection pars = new ParameterCollection(db);
            if (nci.Id > 0)
            {
                sql = "update rm_nacecodeindustry set validfrom = @validfrom, validto = @validto where idnacecodeindustry = @idx";
                pars.Add("idx", nci.Id);       
            }
            else
            {
                sql = "insert into rm_nacecodeindustry (idnacecode, idindustry, validfrom, validto) values(@idnacecode, @idindustry, @validfrom, @validto)";
                pars.Add("idnacecode", idNaceCode);
                pars.Add("idindustry", nci.IndustryId);       
            }
            
            // Both dates are bound on either path because the update and the insert statements
            // both reference @validfrom and @validto.
            pars.Add("validfrom", nci.ValidFrom.GetValueOrDefault());
            pars.Add("validto", nci.ValidTo.GetValueOrDefault());

            db.ExecuteNonQuery(sql, pars);
            
        }

        /// <summary>
        /// Clones into idNaceCodeTo, in one INSERT ... SELECT, every link of idNaceCodeFrom that is
        /// valid at database time. Each clone gets the given validFrom, keeps the source validto
        /// and is stamped with userName and SYSDATE. Example: a source code with three links of
        /// which two are current produces two new rows; expired links are not copied.
        /// </summary>
        public static void Copy(long idNaceCodeFrom, long idNaceCodeTo, DateTime validFrom, string userName)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                string sql = "insert into rm_nacecodeindustry (idnacecode, idindustry, createdby, createdat, validfrom, validto) select @idnew, idindustry, @userx, sysdate, @validfrom, validto from rm_nacecodeindustry where idnacecode = @idold and sysdate between validfrom and validto";
                ParameterCollection pars = new ParameterCollection(dbLibInstance);
                pars.AddLong("idnew", idNaceCodeTo);
                pars.AddLong("idold", idNaceCodeFrom);
                pars.AddDateTime("validfrom", validFrom);
                pars.AddString("userx", userName);
                dbLibInstance.ExecuteNonQuery(sql, pars); 
            }
        }

        /// <summary>
        /// Returns false only when the code has current links but none to this industry. A current
        /// link to the industry gives true, and so does a code with no current links at all.
        /// Example: code 10 linked now to industries 1 and 2 gives true for 1, false for 3; a code
        /// with no current links gives true for any industry.
        /// </summary>
        public static bool IsValid(long idNaceCode, long idIndustry)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                //current check
                string sql = "select count(*) from  rm_nacecodeindustry where idnacecode = @idnacecode and idindustry = @idindustry and sysdate between validfrom and validto";
                ParameterCollection pars = new ParameterCollection(dbLibInstance);
                pars.Add("idnacecode", idNaceCode);
                pars.Add("idindustry", idIndustry);
                long cnt = dbLibInstance.GetLongResult(sql, pars);
                if(cnt == 0)
                {
                    sql = "select count(*) from  rm_nacecodeindustry where idnacecode = @idnacecode and sysdate between validfrom and validto";
                    // A fresh collection is built because the second query binds only @idnacecode.
                    pars = new ParameterCollection(dbLibInstance);
                    pars.Add("idnacecode", idNaceCode);
                    cnt = dbLibInstance.GetLongResult(sql, pars);
                    if(cnt > 0)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Column names match the select in GetList; a row from another query must alias its
        /// columns the same way.
        /// </summary>
        protected static void Fill(DataRow dr, ref NaceCodeIndustry target)
        {
            target.Id = dr.GetLong("idnacecodeindustry");
            target.IndustryId = dr.GetLong("idindustry");
            target.ValidFrom = dr.GetDate("validfrom");
            target.ValidTo = dr.GetDate("validto");
            target.Industry = dr.GetString("industry");
            target.Sector = dr.GetString("sector");
        }
    }

    /// <summary>
    /// A row of RM_NACECODE with the codes and names of five referenced RM_LIST entries, a parent
    /// in the hierarchy, lazily loaded industries, and a list of industry links that Save writes
    /// with it.
    /// </summary>
    public class NaceCodeNew
    {
        #region Variables
        /// <summary>
        /// Name yields English only when this is exactly "ENG"; the overloads without a lang
        /// argument pass "CZ", so their results show Czech names.
        /// </summary>
        protected string LANG = "CZ";
        /// <summary>
        /// Cache behind the Parent property.
        /// </summary>
        protected NaceCodeNew parent = null;
        #endregion
        #region Constructors
        public NaceCodeNew()
        {
            // A new instance has LoadedFromDb false, so Save inserts it; the empty link list lets
            // Save's loop run without a null check.
            LoadedFromDb = false;
            this.NaceCodeIndustryList = new List<NaceCodeIndustry>();
        }
        #endregion
        #region Accessors
        public System.Int64 Id { get; set; }

        public Int64? ParentId { get; set; }
        public NaceCodeNew Parent
        {
            get
            {
                // Loads the parent on first access, and reloads it when ParentId no longer matches
                // the cached parent's Id. Each load opens a connection and uses the Czech default.
                // When ParentId is null the cached value is returned as it is.
                if (parent == null && ParentId != null) parent = NaceCodeNew.GetById(ParentId.GetValueOrDefault());
                if (parent != null && ParentId != null) if (parent.Id != ParentId.GetValueOrDefault()) parent = NaceCodeNew.GetById(ParentId.GetValueOrDefault());
                return parent;
            }
        }

        public System.String Code { get; set; }

        public System.String NameCz { get; set; }

        public System.String NameEn { get; set; }

        public Int64? IdPregrading { get; set; }
        /// <summary>
        /// The code and name of a referenced list entry are set only by Fill from the joined
        /// RM_LIST columns; changing IdPregrading does not refresh them until the code is loaded
        /// again, and the same holds for the four pairs below.
        /// </summary>
        public string PregradingName { get; protected set; }
        public string PregradingCode { get; protected set; }

        public Int64? IdLimitMachine { get; set; }
        public string LimitMachineName { get; protected set; }
        public string LimitMachineCode { get; protected set; }

        public Int64? IdBgLimit { get; set; }
        public string BgLimitName { get; protected set; }
        public string BgLimitCode { get; protected set; }

        public Int64? IdStrategyCorp { get; set; }
        public string StrategyCorpName { get; protected set; }
        public string StrategyCorpCode { get; protected set; }

        public Int64? IdStrategySe { get; set; }
        public string StrategySeName { get; protected set; }
        public string StrategySeCode { get; protected set; }

        /// <summary>
        /// Save stores this as 1, 0 or NULL.
        /// </summary>
        public bool? KoCriterion { get; set; }
        /// <summary>
        /// Non-empty only for a code at the third level or deeper, that is one whose parent itself
        /// has a parent. It depends on AllocationTypeCode, which only the SingleIndustryString
        /// getter sets, so it returns an empty string until that getter has run. Example: a
        /// third-level code with two industries, after SingleIndustryString was read, gives
        /// "Multiallocation".
        /// </summary>
        public string AllocationTypeName
        {
            get
            {
                //jen prumyslova odvetvi u ktery to ma smysl
                if(this.Parent != null)
                {
                    if(this.Parent.ParentId != null)
                    {
                        //podle kodu
                        switch(this.AllocationTypeCode)
                        {
                            case "NOAUTO": return "No automatic allocation";
                            case "SINGLE": return "SINGLE";
                            case "MULTI": return "Multiallocation";
                        }
                    }
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// Not read from the database; set as a side effect of SingleIndustryString.
        /// </summary>
        public string AllocationTypeCode { get; protected set; }

        public System.DateTime ValidFrom { get; set; }

        public System.DateTime ValidTo { get; set; }

        /// <summary>
        /// The name of Industry in the specified language(LANG parameter of the module).
        /// </summary>
        public string Name
        {
            get
            {
                // Any LANG other than "ENG", including "EN" or "en", falls back to the Czech name.
                return LANG == "ENG" ? NameEn : NameCz;
            }
        }

        /// <summary>
        /// Field to diplay in the ListBox and similar.
        /// </summary>
        public string DisplayField
        {
            get
            {
                // Example: Code "A" with a Czech name "X" gives "A - X".
                return String.Format("{0} - {1}", Code, Name);
            }
        }
        /// <summary>
        /// Decides in Save between update (true) and insert (false); Fill sets it to true.
        /// </summary>
        public bool LoadedFromDb { get; set; }

        /// <summary>
        /// If industries of the naceCode are from a single sector, the sector name is returned, else an empty string.
        /// If no industries are attached, null is returned.
        /// </summary>
        public string SingleSectorString
        {
            get
            {
                // Reading this triggers the lazy load of Industries. Distinct collapses repeated
                // sector names, and null names count as one value, so one sector gives its name,
                // several give an empty string and none gives null.
                List<string> sectors = Industries.Select(x => x.SectorName).Distinct().ToList();
                if (sectors.Count == 1) return sectors[0];
                else
                    if (sectors.Count == 0) return null;
                    else return string.Empty;
            }
        }

        /// <summary>
        /// If this.Industries has one industry then the string of this industry. If this.Industries has no Industries, null is returned, else empty string.
        /// </summary>
        public string SingleIndustryString
        {
            get
            {
                // Besides returning a value, this getter sets AllocationTypeCode: one industry
                // gives "SINGLE", none gives "NOAUTO", more give "MULTI".
                if (this.Industries.Count == 1)
                {
                    this.AllocationTypeCode = "SINGLE";
                    return this.Industries[0].Name;
                }
                else
                    if (this.Industries.Count == 0)
                    {
                        this.AllocationTypeCode = "NOAUTO";
                        return null;
                    }
                    else
                    {
                        this.AllocationTypeCode = "MULTI";
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Cache filled on first read of Industries and kept for the life of the instance.
        /// </summary>
        private List<Industry> industries;
        public List<Industry> Industries
        {
            get
            {
                // Loaded with the Id current at first access; a later change of Id does not reload
                // the list.
                if (industries == null) industries = Industry.GetListByNaceCode(this.Id);
                return industries;
            }
        }
        /// <summary>
        /// Links that Save writes. Fill does not populate it, so a code loaded from the database
        /// starts with an empty list.
        /// </summary>
        public List<NaceCodeIndustry> NaceCodeIndustryList { get; set; }
        #endregion
        #region Static methods
        /// <summary>
        /// Left joins keep codes without a referenced list entry; their code and name columns come
        /// back NULL. The string ends with a space so callers can append a where clause directly.
        /// </summary>
        protected static string sqlSelectString = "select N.IDNACECODE, N.IDPARENTNACECODE, N.CODE, N.NAME_CZ, N.NAME_EN, " +
                                                                  "N.IDPREGRADING, P.CODE PREGRADINGCODE, P.NAME PREGRADINGNAME,"+
                                                                  "N.IDLIMITMACHINE, LM.CODE LIMITMACHINECODE, LM.NAME LIMITMACHINENAME,"+
                                                                  "N.IDBGLIMIT, BG.CODE BGLIMITCODE, BG.NAME BGLIMITNAME,"+
                                                                  "N.IDSTRATEGYCORP, SC.CODE STRATEGYCORPCODE, SC.NAME STRATEGYCORPNAME,"+
                                                                  "N.IDSTRATEGYSE, SS.CODE STRATEGYSECODE, SS.NAME STRATEGYSENAME,"+
                                                                  "N.KOCRITERION, N.VALIDFROM, N.VALIDTO " +
                                                                  "from RM_NACECODE N " +
                                                                  "left join RM_LIST P on P.IDLIST = N.IDPREGRADING " +
                                                                  "left join RM_LIST LM on LM.IDLIST = N.IDLIMITMACHINE " +
                                                                  "left join RM_LIST BG on BG.IDLIST = N.IDBGLIMIT " +
                                                                  "left join RM_LIST SC on SC.IDLIST = N.IDSTRATEGYCORP " +
                                                                  "left join RM_LIST SS on SS.IDLIST = N.IDSTRATEGYSE ";

        protected static string sqlSimplSelectString = "select N.IDNACECODE, N.IDPARENTNACECODE, N.CODE, N.NAME_CZ, N.NAME_EN " +
                                                                  "from RM_NACECODE N ";

        /// <summary>
        /// Overloads without lang use "CZ"; those without a DBLib open and dispose a connection of
        /// their own.
        /// </summary>
        public static NaceCodeNew GetById(System.Int64 id)
        {
            return GetById(id, "CZ");
        }

        public static NaceCodeNew GetById(System.Int64 id, string lang)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                return GetById(dbLibInstance, id, lang);
            }
        }

        public static NaceCodeNew GetById(DBLib db, System.Int64 id)
        {
            return GetById(db, id, "CZ");
        }

        /// <summary>
        /// Returns null when no row has the id; otherwise maps the first row and sets LANG before
        /// Fill.
        /// </summary>
        public static NaceCodeNew GetById(DBLib db, System.Int64 id, string lang)
        {
            NaceCodeNew rtn = null;

            //sql
            string sql = sqlSelectString + "where N.IDNACECODE = @ID";

            //parameters
            ParameterCollection pars = new ParameterCollection(db);
            pars.AddLong("ID", id);

            //query run
            DataTable dt = new DataTable();
            db.FillDataTable(dt, sql, pars);

            //process result
            if (dt.Rows.Count > 0)
            {
                rtn = new NaceCodeNew();
                rtn.LANG = lang;
                Fill(dt.Rows[0], ref rtn);
            }

            return rtn;
        }

        protected static void Fill(DataRow dr, ref NaceCodeNew target)
        {
            target.Id = dr.GetLong("IDNACECODE");
            target.ParentId = dr.GetLongN("IDPARENTNACECODE");
            target.Code = dr.GetString("CODE");
            target.NameCz = dr.GetString("NAME_CZ");
            target.NameEn = dr.GetString("NAME_EN");
            target.IdPregrading = dr.GetLongN("IDPREGRADING");
            target.PregradingCode = dr.GetString("PREGRADINGCODE");
            target.PregradingName = dr.GetString("PREGRADINGNAME");
            target.IdLimitMachine = dr.GetLongN("IDLIMITMACHINE");
            target.LimitMachineCode = dr.GetString("LIMITMACHINECODE");
            target.LimitMachineName = dr.GetString("LIMITMACHINENAME");
            target.IdBgLimit = dr.GetLongN("IDBGLIMIT");
            target.BgLimitCode = dr.GetString("BGLIMITCODE");
            target.BgLimitName = dr.GetString("BGLIMITNAME");
            target.IdStrategyCorp = dr.GetLongN("IDSTRATEGYCORP");
            target.StrategyCorpCode = dr.GetString("STRATEGYCORPCODE");
            target.StrategyCorpName = dr.GetString("STRATEGYCORPNAME");
            target.IdStrategySe = dr.GetLongN("IDSTRATEGYSE");
            target.StrategySeCode = dr.GetString("STRATEGYSECODE");
            target.StrategySeName = dr.GetString("STRATEGYSENAME");
            target.KoCriterion = dr.GetBooleanN("KOCRITERION");
            target.ValidFrom = dr.GetDate("VALIDFROM");
            target.ValidTo = dr.GetDate("VALIDTO");
            target.LoadedFromDb = true;
        }

        /// <summary>
        /// The where argument is raw SQL appended after the validity condition, so it must be empty
        /// or start with "and". The condition comes from Extensions.ValidityString with each "#"
        /// replaced by the alias N. Example: GetListByParent(42) appends " and N.IDPARENTNACECODE =
        /// 42". Results are ordered by code ascending.
        /// </summary>
        public static List<NaceCodeNew> GetList(string where)
        {
            return GetList(where, "CZ");
        }

        public static List<NaceCodeNew> GetList(string where, string lang)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                List<NaceCodeNew> rtn = new List<NaceCodeNew>();

                //current chek
                string sql = sqlSelectString + String.Format("where {0} {1} order by n.CODE asc", Extensions.ValidityString.Replace("#", "N"), where);

                //query run
                DataTable dt = new DataTable();
                dbLibInstance.FillDataTable(dt, sql, (ParameterCollection)null);

                //process result
                foreach (DataRow dr in dt.Rows)
                {
                    NaceCodeNew ia = new NaceCodeNew();
                    ia.LANG = lang;
                    NaceCodeNew.Fill(dr, ref ia);
                    rtn.Add(ia);
                }

                return rtn;
            }
        }
        public static List<NaceCodeNew> GetListByLevel(int level)
        {
            return GetListByLevel(level, "CZ");
        }
        /// <summary>
        /// Level 1 selects root codes and level 2 their direct children. Any other level leaves the
        /// filter empty, so all codes passing the validity condition come back; example: level 3
        /// returns the whole valid list.
        /// </summary>
        public static List<NaceCodeNew> GetListByLevel(int level, string lang)
        {
            string where = string.Empty;
            //filter 
            switch (level)
            {
                case 1: //koren
                    where = " and N.IDPARENTNACECODE is null";
                    break;
                case 2: //pod koren
                    where = " and N.IDPARENTNACECODE in (select IDNACECODE from RM_NACECODE where IDPARENTNACECODE is null)";
                    break;
            }

            return NaceCodeNew.GetList(where, lang);
        }
        /// <summary>
        /// Level neni cislo ale id parenta !!!!!!!
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<NaceCodeNew> GetListByParent(System.Int64 id)
        {
            return GetListByParent(id, "CZ");
        }
        /// <summary>
        /// id is a long turned into text, so the fragment holds only digits and a possible minus
        /// sign.
        /// </summary>
        public static List<NaceCodeNew> GetListByParent(System.Int64 id, string lang)
        {
            string where = " and N.IDPARENTNACECODE = " + id.ToString();
            return NaceCodeNew.GetList(where, lang);
        }
        /// <summary>
        /// Sets one end date for many codes in a single update and records the editor and SYSDATE.
        /// An end date earlier than the application's current time is raised to that time. The id
        /// list starts with -1 so the IN clause is never empty. Example: ids {5, 7} give "IN
        /// (-1,5,7)", and an empty list gives "IN (-1)". Any failure is rethrown wrapped with the
        /// method name as its message.
        /// </summary>
        public static void Invalidate(List<System.Int64> ids, System.DateTime validTo, string userName)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                if (validTo < DateTime.Now) validTo = DateTime.Now;
                string s = "-1";
                foreach (System.Int64 id in ids) s += "," + id.ToString();

                try
                {
                    //sql
                    string sql = string.Format("update RM_NACECODE set VALIDTO = @VALIDTO, " +
                                                                   " LASTLYEDITEDBY = @EDITEDBY, LASTLYEDITEDAT = SYSDATE " +
                                                                       "where IDNACECODE in ({0})", s);
                    //parameters
                    ParameterCollection pars = new ParameterCollection(dbLibInstance);
                    pars.AddDateTime("VALIDTO", validTo);
                    pars.AddString("EDITEDBY", userName);

                    //query run
                    dbLibInstance.ExecuteNonQuery(sql, pars);
                }
                catch (Exception e)
                {
                    throw new Exception("NaceCodeNew.Invalidate", e);
                }
            }
        }


        /// <summary>
        /// Ends the rows with this code whose validity window contains validFrom, setting their end
        /// date to validTo as given, without the clamping Invalidate applies. Failures are rethrown
        /// wrapped with the method name.
        /// </summary>
        public static void InvalidateByCode(string code, DateTime validFrom, DateTime validTo, string userName)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                try
                {
                    //sql
                    string sql = "update RM_NACECODE set VALIDTO = @VALIDTO, " +
                                                       " LASTLYEDITEDBY = @EDITEDBY, LASTLYEDITEDAT = SYSDATE " +
                                        "where CODE = @CODE and @VALIDFROM between VALIDFROM and VALIDTO";
                    //parameters
                    ParameterCollection pars = new ParameterCollection(dbLibInstance);
                    pars.AddDateTime("VALIDFROM", validFrom);
                    pars.AddDateTime("VALIDTO", validTo);
                    pars.AddString("CODE", code);
                    pars.AddString("EDITEDBY", userName);

                    //query run
                    dbLibInstance.ExecuteNonQuery(sql, pars);
                }
                catch (Exception e)
                {
                    throw new Exception("NaceCodeNew.InvalidateByCode", e);
                }
            }
        }

        public static List<NaceCodeNew> GetListByCode(string code)
        {
            return GetListByCode(code, "CZ");
        }
        /// <summary>
        /// The code is inlined as a literal with single quotes doubled and null treated as empty;
        /// example: O'X becomes 'O''X'.
        /// </summary>
        public static List<NaceCodeNew> GetListByCode(string code, string lang)
        {
            string where = string.Format(" and N.CODE = '{0}'", (code ?? string.Empty).Replace("'", "''"));
            return NaceCodeNew.GetList(where, lang);
        }
        /// <summary>
        /// Updates the row when LoadedFromDb is true, recording LASTLYEDITEDBY. Otherwise it
        /// inserts under a new sequence id, recording createdby. Then it saves every pending link
        /// under that id on the same connection and returns the id. After an insert nc.Id is not
        /// changed, so callers must use the returned value.
        /// </summary>
        public static long Save(NaceCodeNew nc, string userName)
        {
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
            {
                //pars
                ParameterCollection pars = new ParameterCollection(dbLibInstance);
                string sql = string.Empty;
                //update or insert
                long id;
                if (nc.LoadedFromDb)
                {
                    sql = @"update rm_nacecode set idparentnacecode = @idparent, code = @code, name_cz = @name_cz, 
                                    name_en = @name_en, idpregrading = @idpregrading, idlimitmachine = @idlimitmachine, 
                                    idbglimit = @idbglimit, idstrategycorp = @idstrategycorp, idstrategyse = @idstrategyse, 
                                    kocriterion = @kocriterion, validfrom = @validfrom, validto = @validto, LASTLYEDITEDBY = @userx  
                                    where idnacecode = @idx";

                    pars.Add("idx", nc.Id);
                    id = nc.Id;
                }
                else
                {
                    sql = @"insert into rm_nacecode (idnacecode, idparentnacecode, code, name_cz, name_en, idpregrading, idlimitmachine, idbglimit, idstrategycorp, idstrategyse, kocriterion, validfrom, validto, createdby) 
                            values(@idx, @idparent, @code, @name_cz, @name_en, @idpregrading, @idlimitmachine, @idbglimit, @idstrategycorp, @idstrategyse, @kocriterion, @validfrom, @validto, @userx)";

                    // The id is drawn before the insert so the same value goes into the row, the
                    // links and the return value.
                    id = GetNewId(dbLibInstance);
                    pars.Add("idx", id);
                }

                //values par
                pars.Add("idparent", nc.ParentId);
                pars.Add("code", nc.Code);
                pars.Add("name_cz", nc.NameCz);
                pars.Add("name_en", nc.NameEn);
                pars.Add("idpregrading", nc.IdPregrading);
                pars.Add("idlimitmachine", nc.IdLimitMachine);
                pars.Add("idbglimit", nc.IdBgLimit);
                pars.Add("idstrategycorp", nc.IdStrategyCorp);
                pars.Add("idstrategyse", nc.IdStrategySe);
                // Maps true to 1, false to 0 and null to NULL.
                pars.Add("kocriterion", (nc.KoCriterion == null ? (int?)null : (nc.KoCriterion.GetValueOrDefault()) ? 1 : 0));
                pars.Add("validfrom", nc.ValidFrom);
                pars.Add("validto", nc.ValidTo);
                pars.Add("userx", userName);

                dbLibInstance.ExecuteNonQuery(sql, pars);


                // Links are written after the code row, so inserted links refer to a row that
                // already exists; each link is updated or inserted according to its own Id.
                foreach (NaceCodeIndustry nci in nc.NaceCodeIndustryList)
                {
                    NaceCodeIndustry.Save(dbLibInstance, nci, id);
                }

                return id;
            }
        }
        /// <summary>
        /// Each call consumes one value of RM_NACECODE_SEQ, even if the following insert fails.
        /// </summary>
        private static long GetNewId(DBLib dbLib)
        {
            string sql = "SELECT RM_NACECODE_SEQ.NEXTVAL FROM DUAL";
            return dbLib.GetLongResult(sql, (ParameterCollection)null);
        }

        /// <summary>
        /// Method for converting old id of NaceCodeOld to NaceCodeNew with the same code.
        /// </summary>
        /// <param name="oldId"></param>
        /// <returns></returns>
        public static NaceCodeNew GetByOldId(long oldId) 
        {
            //v nove tabulce to resim pres kod
            using (DBLib dbLibInstance = DatabaseConnections.DatabaseConnections.GetConnectionDB())
                return GetByOldId(dbLibInstance, oldId);
        }
        /// <summary>
        /// Method for converting old id of NaceCodeOld to NaceCodeNew with the same code.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="oldId"></param>
        /// <returns></returns>
        public static NaceCodeNew GetByOldId(DBLib db, long oldId)
        {
            // Reads the RM_LIST code of oldId from its eighth character onward, SQL SUBSTR being
            // 1-based; example: a 10-character code yields its last three characters. When the
            // lookup returns null, null is returned. Otherwise the result is the first code that
            // GetListByCode returns for that text, which applies the validity condition, uses
            // Czech names and sorts by code.
            NaceCodeNew rtn = null;
            
            //param
            ParameterCollection pars = new ParameterCollection(db);
            pars.Add("ID", oldId);

            //return code
            string sql = "select substr(code, 8) from rm_list where idlist = @id";
            string code = db.GetResult(sql, pars);

            //return nace code
            if (code != null)
            {
                List<NaceCodeNew> naceCodes = GetListByCode(code);
                if (naceCodes.Count > 0) rtn = naceCodes[0];
            }
            return rtn;
        }
        #endregion
    }
}
