/*
 * Manages POJISTNE rows for one Zajisteni, each carrying paid, checked and seen markers plus a
 * generated date. GetAll loads the active rows. GenerateItems reconciles an in-memory list with a
 * schedule running from a first-payment date up to a contract end date. Save then inserts items
 * without an id and updates saved ones flagged IsDirty. IsDirty lives only in memory and is never
 * written to the table; GenerateItems sets it when it deactivates a row.
 */
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    [Serializable]
    public class Pojistne
    {
        #region Properties

        public long? IdPojistne { get; set; }

        public long ZajisteniId { get; set; }
        public int? Zaplaceno { get; set; }
        public DateTime? Zkontrolovano { get; set; }
        public long? ZkontrolovalId { get; set; }
        public string Zkontroloval { get; set; }

        public int? VidelJsem { get; set; }
        public DateTime? Videno { get; set; }
        public long? VidelId { get; set; }
        public string Videl { get; set; }
        public DateTime Vygenerovano { get; set; }
        public int? IsActive { get; set; }

        /// <summary>
        /// Marks a saved row whose changes Save must write. Rows without IdPojistne are inserted
        /// whether or not this is set.
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion Properties

        public static List<Pojistne> GetAll(long idZajisteni)
        {
            List<Pojistne> result = new List<Pojistne>();

            DBLib db = NORSATIX.Isor.KartaZajisteni.Data.KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ZAJISTENI_ID", idZajisteni);
            System.Data.DataTable dt = new System.Data.DataTable();
            // Only active rows are loaded, ordered by id, so rows deactivated earlier do not come
            // back into the list.
            db.FillDataTable(dt, @"SELECT ID_POJISTNE, ZAJISTENI_ID, ZAPLACENO, ZKONTROLOVANO, ZKONTROLOVAL_ID, ZKONTROLOVAL, VIDEL_JSEM, VIDENO, VIDEL_ID, VIDEL, VYGENEROVANO, ISACTIVE FROM POJISTNE WHERE zajisteni_id = @ZAJISTENI_ID AND ISACTIVE = 1 ORDER BY id_pojistne", pc);

            Pojistne pojistne;
            DateTime? vygenerovano;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                pojistne = new Pojistne()
                {
                    IdPojistne = Convert.ToInt64(dr["ID_POJISTNE"]),
                    ZajisteniId = Convert.ToInt64(dr["ZAJISTENI_ID"]),
                    Zaplaceno = dr.GetInt("ZAPLACENO"),
                    Zkontrolovano = dr.GetDateTime("ZKONTROLOVANO"),
                    ZkontrolovalId = dr.GetLong("ZKONTROLOVAL_ID"),
                    Zkontroloval = dr.GetString("ZKONTROLOVAL"),
                    VidelJsem = dr.GetInt("VIDEL_JSEM"),
                    Videno = dr.GetDateTime("VIDENO"),
                    VidelId = dr.GetLong("VIDEL_ID"),
                    Videl = dr.GetString("VIDEL"),
                    IsActive = dr.GetInt("ISACTIVE")
                };
                // Vygenerovano is not nullable, so a null VYGENEROVANO leaves DateTime.MinValue.
                vygenerovano = dr.GetDateTime("VYGENEROVANO");
                if (vygenerovano.HasValue)
                {
                    pojistne.Vygenerovano = vygenerovano.Value;
                }
                result.Add(pojistne);
            }

            return result;
        }
        /// <summary>
        /// Vygeneruje záznamy pro pojistné od data první platby do data platnosti smlouvy podle periodicity
        /// </summary>
        public static List<Pojistne> GenerateItems(List<Pojistne> items, DateTime dtPrvniPlatby, bool dtPrvniPlatbyChanged, DateTime dtPlatnostSmlouvy, PojistnePeriodicita periodicita)
        {
            // Months between schedule dates: 1, 3 or 12, depending on periodicity.
            int monthCount = 0;
            switch (periodicita)
            {
                case PojistnePeriodicita.Monthly:
                    monthCount = 1;
                    break;
                case PojistnePeriodicita.Quarterly:
                    monthCount = 3;
                    break;
                case PojistnePeriodicita.Yearly:
                    monthCount = 12;
                    break;
            }

            DateTime nextDate = dtPrvniPlatby;

            // Unsaved items from an earlier run are dropped first, so repeated calls do not pile
            // up duplicate unsaved dates.
            items.RemoveAll(p => !p.IdPojistne.HasValue);
            Action<Pojistne> deactivateItem = new Action<Pojistne>((p) =>
            {
                p.IsActive = 0;
                p.IsDirty = true;
            });

            //deaktivujeme nevyplnene zaznamy vygenerovane po datu prvni platby

            items.Where(p => p.IdPojistne.HasValue && p.Vygenerovano.Date > dtPrvniPlatby && !IsPopulated(p)).ToList().ForEach(p => deactivateItem(p));

            // This is computed after the deactivation above, so rows just deactivated do not count
            // as active.
            bool actives = items.Count(p => p.IsActive == 1) > 0;

            // Dates start at the first payment date and continue while strictly before the
            // contract end. Example: monthly from 15 January with an end of 15 April gives 15
            // January, 15 February and 15 March.
            while (nextDate < dtPlatnostSmlouvy)
            {
                // When the first payment date is unchanged and active rows exist, a date is
                // skipped if some active row is dated on or after it. With rows active up to 15
                // February, the example above adds only 15 March. When the date has changed, every
                // date gets a new item.
                if (!dtPrvniPlatbyChanged)
                {
                    if (actives)
                    {
                        //jsou zde aktivni zaznamy, takze nic negenerujeme
                        if (items.Count(p => p.IsActive == 1 && p.Vygenerovano >= nextDate) > 0)
                        {
                            nextDate = nextDate.AddMonths(monthCount);
                            continue;
                        }
                    }
                }
                // New items have no IdPojistne, so Save inserts them. Their ZajisteniId stays 0
                // unless the caller sets it.
                items.Add(new Pojistne() { Vygenerovano = nextDate, IsActive = 1 });
                nextDate = nextDate.AddMonths(monthCount);
            }

            return items;
        }

        private static bool IsPopulated(Pojistne pojistne)
        {
            // A row counts as filled when any of the eight tracked fields holds a value. Null and
            // empty strings both count as no value.
            return !(string.IsNullOrEmpty(pojistne.Videl) &&
                !pojistne.VidelId.HasValue &&
                !pojistne.VidelJsem.HasValue &&
                !pojistne.Videno.HasValue &&
                !pojistne.Zaplaceno.HasValue &&
                string.IsNullOrEmpty(pojistne.Zkontroloval) &&
                !pojistne.ZkontrolovalId.HasValue &&
                !pojistne.Zkontrolovano.HasValue);
        }

        public static void Save(DBLib db, List<Pojistne> pojistneItems)
        {
            #region INSERT

            // Inserted rows take their ids from POJISTNE_SEQ. IdPojistne on the object stays null
            // after the insert.
            foreach (var pojistne in pojistneItems.Where(p => !p.IdPojistne.HasValue))
            {
                ParameterCollection pc = new ParameterCollection(db);
                pc.AddLong("ZAJISTENI_ID", pojistne.ZajisteniId);
                pc.AddLong("ZAPLACENO", pojistne.Zaplaceno);
                pc.AddDateTime("ZKONTROLOVANO", pojistne.Zkontrolovano);
                pc.AddLong("ZKONTROLOVAL_ID", pojistne.ZkontrolovalId);
                pc.AddString("ZKONTROLOVAL", pojistne.Zkontroloval);
                pc.AddLong("VIDEL_JSEM", pojistne.VidelJsem);
                pc.AddDateTime("VIDENO", pojistne.Videno);
                pc.AddLong("VIDEL_ID", pojistne.VidelId);
                pc.AddString("VIDEL", pojistne.Videl);
                pc.AddDateTime("VYGENEROVANO", pojistne.Vygenerovano);
                pc.AddLong("ISACTIVE", pojistne.IsActive);
                db.ExecuteNonQuery(@"INSERT INTO POJISTNE (ID_POJISTNE, ZAJISTENI_ID, ZAPLACENO, ZKONTROLOVANO, ZKONTROLOVAL_ID, ZKONTROLOVAL, VIDEL_JSEM, VIDENO, VIDEL_ID, VIDEL, VYGENEROVANO, ISACTIVE) VALUES (POJISTNE_SEQ.NEXTVAL, @ZAJISTENI_ID, @ZAPLACENO, @ZKONTROLOVANO, @ZKONTROLOVAL_ID, @ZKONTROLOVAL, @VIDEL_JSEM, @VIDENO, @VIDEL_ID, @VIDEL, @VYGENEROVANO, @ISACTIVE)", pc);
            }

            #endregion INSERT

            #region UPDATE

            // Only the tracked fields and ISACTIVE are updated. ZAJISTENI_ID and VYGENEROVANO of a
            // saved row are left unchanged.
            foreach (var pojistne in pojistneItems.Where(p => p.IdPojistne.HasValue && p.IsDirty))
            {
                ParameterCollection pc = new ParameterCollection(db);
                pc.AddLong("ID_POJISTNE", pojistne.IdPojistne);
                pc.AddLong("ZAPLACENO", pojistne.Zaplaceno);
                pc.AddDateTime("ZKONTROLOVANO", pojistne.Zkontrolovano);
                pc.AddLong("ZKONTROLOVAL_ID", pojistne.ZkontrolovalId);
                pc.AddString("ZKONTROLOVAL", pojistne.Zkontroloval);
                pc.AddLong("VIDEL_JSEM", pojistne.VidelJsem);
                pc.AddDateTime("VIDENO", pojistne.Videno);
                pc.AddLong("VIDEL_ID", pojistne.VidelId);
                pc.AddString("VIDEL", pojistne.Videl);
                pc.AddLong("ISACTIVE", pojistne.IsActive);
                db.ExecuteNonQuery(@"UPDATE POJISTNE SET ZAPLACENO = @ZAPLACENO, ZKONTROLOVANO = @ZKONTROLOVANO, ZKONTROLOVAL_ID = @ZKONTROLOVAL_ID, ZKONTROLOVAL = @ZKONTROLOVAL, VIDEL_JSEM = @VIDEL_JSEM, VIDENO = @VIDENO, VIDEL_ID = @VIDEL_ID, VIDEL = @VIDEL, ISACTIVE = @ISACTIVE WHERE ID_POJISTNE = @ID_POJISTNE", pc);
            }

            #endregion UPDATE
        }
    }
}
