/*
 * Reads code-list items from RM_LIST, joined to RM_LISTGROUP, and turns each row into a CT_List
 * with only its id, code and name. GetByCode picks a group by its code. GetIndustryByIdSector
 * picks the sector-industry items linked to one sector. Both keep only the rows whose validity
 * range contains the database's SYSDATE.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.DatabaseConnections;
using System;
using System.Collections.Generic;
using System.Data;

namespace NORSATIX.Isor.CreditTool.Data.Ciselniky
{
    /// <summary>
    /// Group codes for GetByCode; CODE_KOKRITERIUM and CODE_PREGRADING hold the same string, so
    /// either one returns the same rows.
    /// </summary>
    public class CT_List : BaseEntity
    {
        public static string CODE_SECTOR = "C_AA_SECTOR";
        public static string CODE_SECTORINDUSTRY = "C_AA_SECTINDUSTRY";
        public static String CODE_PREGRADING = "C_AA_PREGRADING";
        public static String CODE_STRATEGY = "C_AA_STRATEGIE";
        public static String CODE_LIMITMACHINE = "C_AA_LIMITMACHINE";    
        public static String CODE_BGLIMIT = "C_AA_BGLIMIT";
        public static String CODE_KOKRITERIUM = "C_AA_PREGRADING";
     
        public Int64 Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Binds the group code as a parameter, fills a DataTable and maps each row. The query also
        /// selects validity and audit columns, but MapEntity drops them. When no group matches, the
        /// result is an empty list, not null.
        /// </summary>
        public static List<CT_List> GetByCode(String code)
        {
            string sql = @" SELECT L.IDLIST,L.CODE,L.NAME,L.VALIDFROM,L.VALIDTO,L.CREATEDBY,L.CREATEDAT,L.LASTLYEDITEDBY,L.LASTLYEDITEDAT
                      FROM RM_LIST L
                      JOIN RM_LISTGROUP LG ON LG.IDLISTGROUP = L.IDLISTGROUP
                      WHERE LG.CODE = @CODE AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO";
            DBLib dbLib = DatabaseConnections.GetConnectionDB();
          
            ParameterCollection pc = new ParameterCollection(dbLib);
            pc.AddString("CODE", code);
            DataTable dt = new DataTable();

            dbLib.FillDataTable(dt, sql, pc);
            List<CT_List> list = new List<CT_List>();
            foreach (DataRow rowDB in dt.Rows)
            {
                CT_List en = new CT_List();
                // CT_List is a class, so the instance added here is the same object that MapEntity
                // fills next.
                list.Add(en);
                MapEntity(rowDB, en);
            }
            return list;
        }


        /// <summary>
        /// Convert.ToInt64 throws on a NULL IDLIST. A NULL CODE or NAME turns into an empty string
        /// through DBNull.ToString.
        /// </summary>
        private static void MapEntity(DataRow source, CT_List target)
        {
            target.Id = Convert.ToInt64(source["IDLIST"]);
            target.Code = source["CODE"].ToString();
            target.Name = source["NAME"].ToString();
        }

        /// <summary>
        /// Returns the C_AA_SECTINDUSTRY items whose ids the ID_SECTORINDUSTRY table links to
        /// idSector. Both the link row and the item must be valid at SYSDATE. For example, an
        /// industry with a valid link but an expired RM_LIST row is left out.
        /// </summary>
        public static List<CT_List> GetIndustryByIdSector(Int64 idSector)
        {
            string sql = @" SELECT L.IDLIST,L.CODE,L.NAME,L.VALIDFROM,L.VALIDTO,L.CREATEDBY,L.CREATEDAT,L.LASTLYEDITEDBY,L.LASTLYEDITEDAT
                      FROM RM_LIST L
                      JOIN RM_LISTGROUP LG ON LG.IDLISTGROUP = L.IDLISTGROUP
                      WHERE LG.CODE = 'C_AA_SECTINDUSTRY' AND L.IDLIST IN (SELECT IDINDUSTRY FROM ID_SECTORINDUSTRY WHERE IDSECTOR = @IDSECTOR AND SYSDATE BETWEEN VALIDFROM AND VALIDTO)
                        AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO";
            DBLib dbLib = DatabaseConnections.GetConnectionDB();

            ParameterCollection pc = new ParameterCollection(dbLib);
            pc.AddString("IDSECTOR", idSector);
            DataTable dt = new DataTable();

            dbLib.FillDataTable(dt, sql, pc);
            List<CT_List> list = new List<CT_List>();
            foreach (DataRow rowDB in dt.Rows)
            {
                CT_List en = new CT_List();
                list.Add(en);
                MapEntity(rowDB, en);
            }
            return list;
        }

        /// <summary>
        /// Uses the code, not the name, as the display text.
        /// </summary>
        public override string DisplayField
        {
            get
            {
                return Code;
            }
        }
    }
}
