/*
 * Reads and rewrites the currently valid discount rates per collateral type in DISKONT_SAZBY, and
 * picks one rate for a pair of yes/no flags. GetPlatne loads the rows valid at this moment and
 * keeps them in the ASP.NET cache for 30 minutes under the key DiskontniSazby. GetDiskont reads
 * from that cached table. Save compares the submitted rates with it, closes changed rows, inserts
 * new ones, and then drops the cache entry so the next read sees the new rows. Every method goes
 * through HttpContext.Current, so they only work inside a web request.
 */
using NORSATIX.Isor.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    public class Ciselnik_DiskontniSazby
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the cached DataTable object itself, so a caller that edits it changes what later
        /// callers see until the entry expires. Rows are joined to CISELNIK to get the type
        /// description and are sorted by it.
        /// </summary>
        public static DataTable GetPlatne(DBLib_Wrapper db)
        {
            DataTable dt;
            if (HttpContext.Current.Cache["DiskontniSazby"] == null)
            {
                dt = new DataTable();
                string sql = @"SELECT	S.ID_TYPZAJISTENI, C.CIS_POPIS, S.ANO_ANO, S.ANO_NE, S.NE_ANO, S.NE_NE
										FROM	DISKONT_SAZBY S
										JOIN    CISELNIK C ON C.CIS_ID = S.ID_TYPZAJISTENI
										WHERE	@NOW BETWEEN S.PLATNOST_OD AND S.PLATNOST_DO
										ORDER BY C.CIS_POPIS";
                
                cz.belletix.db.ParameterCollection parameters = new cz.belletix.db.ParameterCollection(db.DBLib);
                parameters.AddDateTime("NOW", DateTime.Now);
                db.DBLib.FillDataTable(dt, sql, parameters);
                // Absolute expiry of 30 minutes with no sliding window, so a rate change made
                // outside Save shows up here at most 30 minutes later.
                HttpContext.Current.Cache.Insert("DiskontniSazby", dt, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            else
            {
                dt = (DataTable)HttpContext.Current.Cache["DiskontniSazby"];
            }

            return dt;
        }

        /// <summary>
        /// For each currently valid row, finds the submitted rate with the same collateral type. If
        /// any of its four rates differs, the old row is ended one second before now and a new row,
        /// valid from now, is inserted with the submitted values. Types with no valid row are not
        /// touched.
        /// </summary>
        public static void Save (DBLib_Wrapper db, List<DiskontniSazba> uloz, string user)
        {

            string updateSQL = @"UPDATE	DISKONT_SAZBY SET PLATNOST_DO = @BEFORESEC, ENDEDBY = @U
					WHERE	@NOW BETWEEN PLATNOST_OD AND PLATNOST_DO AND ID_TYPZAJISTENI = @ID";

            string insertSQL = @"INSERT INTO DISKONT_SAZBY (ID_ZAZNAMU, ID_TYPZAJISTENI, ANO_ANO, ANO_NE, NE_ANO, NE_NE, PLATNOST_OD, PLATNOST_DO, CREATEDBY) 
					VALUES (SEQ_DISKONT_SAZBY.NEXTVAL, @ID, @AA, @AN, @NA, @NN, @NOW, TO_DATE('1.1.2999','dd.mm.yyyy'), @U)";

            foreach (DataRow row in GetPlatne(db).Rows)
            {
                DiskontniSazba aktualni = uloz.Where(s => s.IdTypZajisteni == Convert.ToInt64(row["ID_TYPZAJISTENI"])).FirstOrDefault();

                // The rates are compared by their text form: a submitted 15 against a stored 15
                // counts as equal, and only a real difference triggers the update and insert.
                if (!aktualni.RateAa.ToString().Equals(row["ANO_ANO"].ToString()) ||
                    !aktualni.RateAn.ToString().Equals(row["ANO_NE"].ToString()) ||
                    !aktualni.RateNa.ToString().Equals(row["NE_ANO"].ToString()) ||
                    !aktualni.RateNn.ToString().Equals(row["NE_NE"].ToString()))
                {
                    cz.belletix.db.ParameterCollection parameters = new cz.belletix.db.ParameterCollection(db.DBLib);
                    parameters.AddDateTime("NOW", DateTime.Now);
                    // Ending the old row one second earlier keeps it out of the BETWEEN test once
                    // the new row starts, so each type keeps a single valid row.
                    parameters.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    parameters.AddString("U", user);
                    parameters.AddLong("ID", aktualni.IdTypZajisteni);
                    db.DBLib.ExecuteNonQuery(updateSQL, parameters);

                    parameters = new cz.belletix.db.ParameterCollection(db.DBLib);
                    parameters.AddDateTime("NOW", DateTime.Now);
                    parameters.AddString("U", user);
                    parameters.AddLong("ID", aktualni.IdTypZajisteni);
                    parameters.AddInt("AA", aktualni.RateAa);
                    parameters.AddInt("AN", aktualni.RateAn);
                    parameters.AddInt("NA", aktualni.RateNa);
                    parameters.AddInt("NN", aktualni.RateNn);
                    db.DBLib.ExecuteNonQuery(insertSQL, parameters);
                }
            }

            // Removing the entry makes the next GetPlatne reload from the database, so GetDiskont
            // sees the saved rates at once.
            HttpContext.Current.Cache.Remove("DiskontniSazby");
        }

        /// <summary>
        /// Výpočet diskontu
        /// </summary>
        /// <param name="db">Databáze</param>
        /// <param name="typ_zajisteni">Typ zajištění</param>
        /// <param name="rz">Rodinný zástupce: 1 ano, 0 ne, -1 neurčen</param>
        /// <param name="ris">riskový investor: 1 ano, 0 ne, -1 neurčen</param>
        public static int? GetDiskont(DBLib_Wrapper db, long typ_zajisteni, int rz, int ris)
        {
            // If either flag is undetermined, the method returns no discount instead of raising an
            // error.
            if (rz == -1 || ris == -1)
                return null;

            try
            {
                // Selects the row of the given type and reads the column that Column picks from
                // the two flags; for example, rz 1 and ris 0 read ANO_NE. A missing type, an
                // unmapped flag pair or a null cell throws, and the catch turns that into a logged
                // null.
                return Convert.ToInt32(GetPlatne(db).Select("ID_TYPZAJISTENI=" + typ_zajisteni)[0][Column(rz, ris)]);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetDiskont params typ_zajisteni = {0}, rz = {1}, ris = {2}", typ_zajisteni, rz, ris);
                log.Error(ex);
                return null;
            }
        }

        private static string Column(int rz, int ris)
        {
            // Packs both flags into one number: rz 1 and ris 1 give 11, rz 0 and ris 1 give 1.
            // Other pairs, for example rz 2 with ris 0 giving 20, reach the throw.
            switch (rz * 10 + ris)
            {
                case 11:
                    return "ANO_ANO";
                case 10:
                    return "ANO_NE";
                case 1:
                    return "NE_ANO";
                case 0:
                    return "NE_NE";
            }

            throw new ArgumentOutOfRangeException(string.Format("Invalid argument rz = {0}, ris = {1}", rz, ris));
        }

    }
}
