/*
 * Reads NACE codes stored as RM_LIST rows of the list group coded C_AA_INDUSTGROUP, together with
 * their RM_NACECODEPARAM settings and the names and codes of the list rows those settings point
 * to. Each lookup builds a condition starting with " AND" and hands it to GetByWhere. GetByWhere
 * appends the condition to one fixed query, runs the query on a new connection and maps each row
 * with MapEntity. The returned Code is the stored code from its eighth character on. The major and
 * minor lookups tell codes apart by stored length: exactly nine characters for major, more for
 * minor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Lists
{
    public class NaceCode : DraviDorList
    {
        public string KoCriterium { get; set; }
        /// <summary>
        /// ValidFrom and ValidTo stay null when the row's column is DBNull.
        /// </summary>
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }


        /// <summary>
        /// The Id, Name and Code groups below come from RM_NACECODEPARAM and the joined RM_LIST
        /// rows. Each stays null when the NACE code has no parameter row or the link is empty,
        /// since MapEntity sets them only for non-DBNull values.
        /// </summary>
        public Int64? IdSector { get; set; }
        public string SectorName { get; set; }
        public string SectorCode { get; set; }

        public Int64? IdIndustry { get; set; }
        public string IndustryName { get; set; }
        public string IndustryCode { get; set; }

        public Int64? IdPregrading { get; set; }
        public string PregradingName { get; set; }
        public string PregradingCode { get; set; }

        public Int64? IdLimitMachine { get; set; }
        public string LimitMachineName { get; set; }
        public string LimitMachineCode { get; set; }

        public Int64? IdBgLimit { get; set; }
        public string BgLimitName { get; set; }
        public string BgLimitCode { get; set; }

        public Int64? IdStrategyCorp { get; set; }
        public string StrategyCorpName { get; set; }
        public string StrategyCorpCode { get; set; }

        public Int64? IdStrategySe { get; set; }
        public string StrategySeName { get; set; }
        public string StrategySeCode { get; set; }

        public string DisplayField
        {
            get
            {
                // Code is already stripped of its prefix, so stored code 'C_AA_IG01' with Name "N"
                // shows as "01 - N".
                return Code + " - " + Name;
            }
        }

        /// <summary>
        /// The where text must begin with " AND" or anything else that can follow the fixed WHERE
        /// condition, because it is appended as-is. Null or empty returns every row of the group,
        /// valid or not. The parameter collection stays empty.
        /// </summary>
        public static List<NaceCode> GetByWhere(string where)
        {
            // SUBSTR(L.CODE,8) returns the stored code from its eighth character on, so
            // 'C_AA_IG01' yields CODE '01'. The LEFT JOINs keep NACE codes that lack a parameter
            // row or a link.
            string v_Sql = @" SELECT L.IDLIST,SUBSTR(L.CODE,8) as CODE,L.NAME,L.NAMEENG,L.VALIDFROM,L.VALIDTO,L.CREATEDBY,L.CREATEDAT,L.LASTLYEDITEDBY,L.LASTLYEDITEDAT,
                        N.IDSECTOR,N.IDINDUSTRY,N.IDPREGRADING,N.IDLIMITMACHINE,N.IDBGLIMIT,N.IDSTRATEGIECORP,N.IDSTRATEGIESE,N.KOCRITERION as KOCRITERION,
                        LSECTOR.NAME AS SECTOR,LINDUSTRY.NAME AS INDUSTRY,LPREGRADING.NAME AS PREGRADING,LSTRATEGYSE.NAME AS STRATEGYSE,
                        LSTRATEGYCORP.NAME AS STRATEGYCORP,LLIMITMACHINE.NAME AS LIMITMACHINE,LBGLIMIT.NAME AS BGLIMIT,
                        LSECTOR.CODE AS SECTORCODE,LINDUSTRY.CODE AS INDUSTRYCODE,LPREGRADING.CODE AS PREGRADINGCODE,LSTRATEGYSE.CODE AS STRATEGYSECODE,
                        LSTRATEGYCORP.CODE AS STRATEGYCORPCODE,LLIMITMACHINE.CODE AS LIMITMACHINECODE,LBGLIMIT.CODE AS BGLIMITCODE
                      FROM RM_LIST L
                        JOIN RM_LISTGROUP LG ON LG.IDLISTGROUP = L.IDLISTGROUP
                        LEFT JOIN RM_NACECODEPARAM N ON N.IDNACE = L.IDLIST
                        LEFT JOIN RM_LIST LSECTOR ON LSECTOR.IDLIST = N.IDSECTOR
                        LEFT JOIN RM_LIST LINDUSTRY ON LINDUSTRY.IDLIST = N.IDINDUSTRY
                        LEFT JOIN RM_LIST LPREGRADING ON LPREGRADING.IDLIST = N.IDPREGRADING
                        LEFT JOIN RM_LIST LSTRATEGYSE ON LSTRATEGYSE.IDLIST = N.IDSTRATEGIESE
                        LEFT JOIN RM_LIST LSTRATEGYCORP ON LSTRATEGYCORP.IDLIST = N.IDSTRATEGIECORP
                        LEFT JOIN RM_LIST LLIMITMACHINE ON LLIMITMACHINE.IDLIST = N.IDLIMITMACHINE
                        LEFT JOIN RM_LIST LBGLIMIT ON LBGLIMIT.IDLIST = N.IDBGLIMIT
                      WHERE LG.CODE = 'C_AA_INDUSTGROUP'";

            if (!string.IsNullOrEmpty(where))
            {
                v_Sql += where;
            }

            using (DataTable v_Dt = new DataTable())
            {
                var v_Db = DatabaseConnections.DatabaseConnections.GetConnectionDB();
                var v_Pc = new ParameterCollection(v_Db);

                v_Db.FillDataTable(v_Dt, v_Sql, v_Pc);

                // No rows gives an empty list, not null. Each object is added before it is mapped,
                // which works because the list holds the same reference.
                List<NaceCode> v_Rtn = new List<NaceCode>();
                foreach (DataRow v_Dr in v_Dt.Rows)
                {
                    var v_NC = new NaceCode();
                    v_Rtn.Add(v_NC);
                    MapEntity(v_Dr, ref v_NC);
                }

                return v_Rtn;
            }
        }



        public static NaceCode GetNaceById(Int64 idMajorNaceCode)
        {
            // Matches any row of the group by IDLIST, major or minor, with no validity filter;
            // FirstOrDefault gives null when nothing matches.
            string where = String.Format(" AND L.IDLIST = {0}", idMajorNaceCode);
            return GetByWhere(where).FirstOrDefault();
        }

        public static List<NaceCode> GetPlatneNaceCodyByCode(string code)
        {
            // Null becomes empty text and single quotes are doubled before the value goes into the
            // literal, so code "01" matches stored 'C_AA_IG01'. Only currently valid rows are
            // returned.
            string where = String.Format(" AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO AND L.CODE = 'C_AA_IG{0}'", (code ?? string.Empty).Replace("'", "''"));
            return GetByWhere(where);
        }

        public static List<NaceCode> GetMajorNaceCodes()
        {
            // Nine characters means two after the seven-character prefix, as in 'C_AA_IG01'.
            string where = " AND LENGTH(L.CODE) = 9 AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO";
            return GetByWhere(where);
        }

        public static NaceCode GetMajorNaceCodeByMinorId(Int64 idMinorNaceCode)
        {
            // The subquery takes characters 8 and 9 of the minor's stored code and looks for the
            // valid major whose stripped code equals them. For example, minor 'C_AA_IG0111' gives
            // '01', which finds 'C_AA_IG01'. An unknown minor id leaves the subquery empty, so
            // null is returned.
            string where = String.Format(@" AND LENGTH(L.CODE) = 9 AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO
                                      AND SUBSTR(L.CODE,8) = (SELECT SUBSTR(CODE,8,2) FROM RM_LIST WHERE IDLIST = {0})", idMinorNaceCode);
            return GetByWhere(where).FirstOrDefault();
        }

        public static List<NaceCode> GetMinorNaceCodesByMajorId(Int64 idMajorNaceCode)
        {
            // The reverse of GetMajorNaceCodeByMinorId: characters 8 and 9 of each valid minor
            // must end with the major's stripped code. For example, major 'C_AA_IG01' finds
            // 'C_AA_IG0111' and 'C_AA_IG0125'.
            string where = String.Format(@" AND LENGTH(L.CODE) > 9 AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO 
                                      AND SUBSTR(L.CODE,8,2) LIKE '%' || (SELECT SUBSTR(CODE,8) FROM RM_LIST WHERE IDLIST = {0})", idMajorNaceCode.ToString());
            return GetByWhere(where);
        }

        private static void MapEntity(DataRow source, ref NaceCode target)
        {
            // CODE, NAME, NAMEENG and KOCRITERION go through ToString, so DBNull becomes an empty
            // string. Every other field is set only when its column is not DBNull and otherwise
            // keeps its null default.
            target.Id = Convert.ToInt64(source["IDLIST"]);
            target.Code = source["CODE"].ToString();
            target.Name = source["NAME"].ToString();
            target.EnglishName = source["NAMEENG"].ToString();
            target.KoCriterium = source["KOCRITERION"].ToString();

            if (source["VALIDFROM"] != DBNull.Value)
            {
                target.ValidFrom = Convert.ToDateTime(source["VALIDFROM"]);
            }
            if (source["VALIDTO"] != DBNull.Value)
            {
                target.ValidTo = Convert.ToDateTime(source["VALIDTO"]);
            }

            // Each group of three reads one RM_NACECODEPARAM id and the NAME and CODE of the
            // RM_LIST row it points to. Because of the LEFT JOIN, an id with no matching list row
            // sets the Id while the name and code stay null.
            if (source["IDSECTOR"] != DBNull.Value)
            {
                target.IdSector = Convert.ToInt64(source["IDSECTOR"]);
            }
            if (source["SECTOR"] != DBNull.Value)
            {
                target.SectorName = source["SECTOR"].ToString();
            }
            if (source["SECTORCODE"] != DBNull.Value)
            {
                target.SectorCode = source["SECTORCODE"].ToString();
            }

            if (source["IDINDUSTRY"] != DBNull.Value)
            {
                target.IdIndustry = Convert.ToInt64(source["IDINDUSTRY"]);
            }
            if (source["INDUSTRY"] != DBNull.Value)
            {
                target.IndustryName = source["INDUSTRY"].ToString();
            }
            if (source["INDUSTRYCODE"] != DBNull.Value)
            {
                target.IndustryCode = source["INDUSTRYCODE"].ToString();
            }

            if (source["IDPREGRADING"] != DBNull.Value)
            {
                target.IdPregrading = Convert.ToInt64(source["IDPREGRADING"]);
            }
            if (source["PREGRADING"] != DBNull.Value)
            {
                target.PregradingName = source["PREGRADING"].ToString();
            }
            if (source["PREGRADINGCODE"] != DBNull.Value)
            {
                target.PregradingCode = source["PREGRADINGCODE"].ToString();
            }

            if (source["IDLIMITMACHINE"] != DBNull.Value)
            {
                target.IdLimitMachine = Convert.ToInt64(source["IDLIMITMACHINE"]);
            }
            if (source["LIMITMACHINE"] != DBNull.Value)
            {
                target.LimitMachineName = source["LIMITMACHINE"].ToString();
            }
            if (source["LIMITMACHINECODE"] != DBNull.Value)
            {
                target.LimitMachineCode = source["LIMITMACHINECODE"].ToString();
            }

            if (source["IDBGLIMIT"] != DBNull.Value)
            {
                target.IdBgLimit = Convert.ToInt64(source["IDBGLIMIT"]);
            }
            if (source["BGLIMIT"] != DBNull.Value)
            {
                target.BgLimitName = source["BGLIMIT"].ToString();
            }
            if (source["BGLIMITCODE"] != DBNull.Value)
            {
                target.BgLimitCode = source["BGLIMITCODE"].ToString();
            }

            if (source["IDSTRATEGIECORP"] != DBNull.Value)
            {
                target.IdStrategyCorp = Convert.ToInt64(source["IDSTRATEGIECORP"]);
            }
            if (source["STRATEGYCORP"] != DBNull.Value)
            {
                target.StrategyCorpName = source["STRATEGYCORP"].ToString();
            }
            if (source["STRATEGYCORPCODE"] != DBNull.Value)
            {
                target.StrategyCorpCode = source["STRATEGYCORPCODE"].ToString();
            }

            if (source["IDSTRATEGIESE"] != DBNull.Value)
            {
                target.IdStrategySe = Convert.ToInt64(source["IDSTRATEGIESE"]);
            }
            if (source["STRATEGYSE"] != DBNull.Value)
            {
                target.StrategySeName = source["STRATEGYSE"].ToString();
            }
            if (source["STRATEGYSECODE"] != DBNull.Value)
            {
                target.StrategySeCode = source["STRATEGYSECODE"].ToString();
            }
        }
    }
}
