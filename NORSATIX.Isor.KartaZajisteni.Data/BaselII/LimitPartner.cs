/*
 * Loads and saves the set of partners attached to a limit. An instance is built either from a
 * partner id, with name and IcRc fetched from the subject directory, or from values given
 * directly. idInternal stays -1 until a row read from LIMIT_PARTNER supplies its key. GetForLimit
 * and GetForEssLimit read currently valid rows and tag each instance with the limit it was read
 * for. SavePartners compares a caller's list with the stored rows: it closes the validity of rows
 * for dropped partners and inserts rows for new ones. The readers and SavePartners use the shared
 * KZ_ZakladniEntita.DbLibWrapperKZ.DBLib, while the directory lookup goes through Frame.Db.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using cz.belletix.isor;
using cz.belletix.db;
using System.Data;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    [Serializable]
    public class LimitPartner
    {
        ///////////////////////////////////////////////////////////////////////////////
        // protected members

        protected long idPartner;
        protected string nazev;
        protected string icRc;

        /// <summary>
        /// Key of the LIMIT_PARTNER row this instance was read from; -1 marks an entry not yet
        /// stored, which SavePartners inserts.
        /// </summary>
        protected long? idInternal;
        /// <summary>
        /// Limit the instance was loaded for; SavePartners inserts a fresh row whenever this
        /// differs from the limit being saved.
        /// </summary>
        protected long idLimit;

        ///////////////////////////////////////////////////////////////////////////////
        // public constructors

        public LimitPartner(long idParter)
        {
            this.idPartner = idParter;

            // Any failure of the directory lookup is swallowed, so the object is still created
            // with Nazev and IcRc left null; the same happens when no partner is found.
            try
            {
                Partner partner = SubjectDirectoryAdapter.GetPartnerByIdPartner(cz.belletix.isor.Frame.Db.GetConnectionDB(), idParter, "KZ");

                if (partner != null)
                {
                    this.nazev = partner.NazevPrijmeni;
                    this.icRc = partner.IcoRc;
                }
            }
            catch (Exception) { }

            this.idInternal = -1;
        }

        public LimitPartner(long idPartner, string nazev, string icRc)
        {
            this.idPartner = idPartner;
            this.nazev = nazev;
            this.icRc = icRc;
            this.idInternal = -1;
        }

        ///////////////////////////////////////////////////////////////////////////////
        // public properties

        /// <summary>
        /// Id of Dluznik
        /// </summary>
        public long IdPartner { get { return idPartner; } }

        /// <summary>
        /// Name, lastname of Dluznik
        /// </summary>
        public string Nazev { get { return nazev; } }

        /// <summary>
        /// IcRc of Dluznik
        /// </summary>
        public string IcRc { get { return icRc; } }

        ///////////////////////////////////////////////////////////////////////////////
        // public static methods

        public static List<LimitPartner> GetForEssLimit(long idLimit)
        {
            List<LimitPartner> list = new List<LimitPartner>();

            // Reads only active rows from LIMITY_DLUZNICI that are valid at the database's current
            // time. Each row costs one directory lookup in the constructor, and idInternal stays
            // -1, so passing this result to SavePartners inserts every partner as new.
            string qr = "select ID_PARTNERA from LIMITY_DLUZNICI where LIMIT_ID = @LIMIT_ID and sysdate between PLATNOST_OD and PLATNOST_DO and ISACTIVE = 1";

            DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("LIMIT_ID", idLimit);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, qr, pc);

            foreach (DataRow row in dt.Rows)
            {
                LimitPartner lp = new LimitPartner(Convert.ToInt64(row["ID_PARTNERA"]));
                lp.idLimit = idLimit;
                list.Add(lp);
            }

            return list;
        }

        public static List<LimitPartner> GetForLimit(long idLimit)
        {
            return GetForLimit(idLimit, false);
        }

        protected static List<LimitPartner> GetForLimit(long idLimit, bool simple)
        {
            List<LimitPartner> list = new List<LimitPartner>();

            string qr = "select ID_LIMIT_PARTNER, PARTNER_ID from LIMIT_PARTNER where LIMIT_ID = @LIMIT_ID and sysdate between PLATNOST_OD and PLATNOST_DO";

            DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("LIMIT_ID", idLimit);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, qr, pc);

            foreach (DataRow row in dt.Rows)
            {
                LimitPartner lp;

                // The simple form skips the per-row directory lookup and uses empty strings, for
                // callers such as SavePartners that need only the ids.
                if (simple)
                    lp = new LimitPartner(Convert.ToInt64(row["PARTNER_ID"]), "", "");
                else
                    lp = new LimitPartner(Convert.ToInt64(row["PARTNER_ID"]));

                lp.idInternal = Convert.ToInt64(row["ID_LIMIT_PARTNER"]);
                lp.idLimit = idLimit;
                list.Add(lp);
            }

            return list;
        }

        public static void SavePartners(long idLimit, List<LimitPartner> list)
        {
            DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;

            string qr;
            ParameterCollection pc;

            DateTime dt = DateTime.Now;
            // Stored rows are loaded in simple form because only IdPartner and idInternal are
            // compared below. The single timestamp dt is used both to close and to open rows, so
            // the old and new validity meet at the same instant.
            List<LimitPartner> dbList = GetForLimit(idLimit, true);

            foreach (LimitPartner lp in dbList)
            {
                // Removal is matched by partner id: a stored row whose partner is absent from list
                // gets PLATNOST_DO set to now instead of being deleted. Example: stored A and B
                // with list A and C closes B only.
                if (list.Where(x => x.IdPartner == lp.IdPartner).Count() == 0)
                {
                    qr = "update LIMIT_PARTNER set PLATNOST_DO = @NOW where ID_LIMIT_PARTNER = @ID";

                    pc = new ParameterCollection(db);
                    pc.AddLong("ID", lp.idInternal);
                    pc.AddDateTime("NOW", dt);

                    db.ExecuteNonQuery(qr, pc);
                }
            }

            foreach (LimitPartner ll in list)
            {
                // An entry is inserted when it was never stored (idInternal -1) or was loaded for
                // another limit. Continuing the example, A, loaded for this limit with its own
                // key, is left alone and C is inserted. A new entry for a partner that already has
                // an open row gets a second row, and a partner listed twice as new is inserted
                // twice.
                if ((ll.idInternal != null && ll.idInternal == -1) || ll.idLimit != idLimit)
                {
                    qr = "insert into LIMIT_PARTNER (PARTNER_ID, LIMIT_ID, PLATNOST_OD, PLATNOST_DO) values (@PARTNER_ID, @LIMIT_ID, @NOW, @PDO)";

                    pc = new ParameterCollection(db);
                    pc.AddLong("PARTNER_ID", ll.IdPartner);
                    pc.AddLong("LIMIT_ID", idLimit);
                    pc.AddDateTime("NOW", dt);
                    // New rows stay valid until a fixed end date rather than being left
                    // open-ended.
                    pc.AddDateTime("PDO", new DateTime(2099, 12, 31));

                    db.ExecuteNonQuery(qr, pc);
                }
            }
        }
    }
}
