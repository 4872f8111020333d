/*
 * Records a Basel II flag and process state for one record loaded through ObjectFactory.GetActual,
 * and asks the database to create Basel II tasks. SetBasel2 loads the record by id, then looks for
 * an existing Basel2 row matching the record's KodZajisteni and the process id. It updates that
 * row or builds a new one, and saves it under the given user id. The lookups build WHERE clauses
 * from column names derived from property expressions. The two task methods differ only in the
 * task type code and limit id they pass to one stored-procedure call.
 */
namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    using cz.belletix.db;
    using NORSATIX.Isor.Common.Data;
    using NORSATIX.Isor.KartaZajisteni.Data;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using System.Collections.Generic;
    using System;

    public static class Basel2Bll
    {
        /// <summary>
        /// Works as an upsert keyed on the pair KodZajisteni and idProcesu, so calling it twice
        /// with the same pair rewrites one row instead of adding a second.
        /// </summary>
        public static void SetBasel2(DBLib db_dravidor, long idZajisteni, long idProcesu, string kodProcesu, string stavProcesu, bool zajisteniPlniBasel2, long idUzivatele)
        {
            ZajisteniPure zajisteni = ObjectFactory.GetActual(db_dravidor, idZajisteni, "CZ");
            // Rethrows the load's own error when one exists, otherwise a generic exception
            // carrying the id; nothing is read or saved after a failed load.
            if (!zajisteni.IsLoaded) { throw zajisteni.LastError ?? new Exception(string.Format("Chyba při načtení zajištění (Id={0})", idZajisteni)); }

            // The match uses the loaded record's KodZajisteni, not idZajisteni, so the record must
            // load before the lookup can run.
            Basel2 basel2 = GetBasel2ByKodZajisteniAndIdProcesu(db_dravidor, zajisteni.KodZajisteni, idProcesu);

            if (basel2 != null)
            {
                basel2.KodProcesu = kodProcesu;
                basel2.StavProcesu = stavProcesu;
                basel2.ZajisteniPlniBasel2 = zajisteniPlniBasel2;
                basel2.IdUzivatele = idUzivatele;
            }
            else
            {
                // The key fields KodZajisteni and IdProcesu are set only on a new object; an
                // existing row already matched on them.
                basel2 = ObjectFactory.Get<Basel2>(db_dravidor, "CZ");
                basel2.KodZajisteni = zajisteni.KodZajisteni;
                basel2.IdProcesu = idProcesu;
                basel2.KodProcesu = kodProcesu;
                basel2.StavProcesu = stavProcesu;
                basel2.ZajisteniPlniBasel2 = zajisteniPlniBasel2;
                basel2.IdUzivatele = idUzivatele;
            }

            Save(basel2);
        }

        private static void Save(Basel2 basel2)
        {
            // The user id stored on the object is also the one handed to Save, so IdUzivatele must
            // be set before this call.
            basel2.Save(basel2.IdUzivatele);
        }

        /// <summary>
        /// Column names come from property expressions, so a renamed property changes the SQL with
        /// it. If several rows match, the first in the returned list is used; if none match, the
        /// result is null.
        /// </summary>
        private static Basel2 GetBasel2ByKodZajisteniAndIdProcesu(DBLib db_dravidor, string kodZajisteni, long idProcesu)
        {
            SqlWhereBuilder whereBuilder = new SqlWhereBuilder();
            string membersKodZajisteni = MembersOf<Basel2>.GetName(b => b.KodZajisteni);
            string membersIdProcesu = MembersOf<Basel2>.GetName(b => b.IdProcesu);

            string kolonaKodZajisteni = DataHelper.GetColumnName_By_PropertyName<Basel2>(membersKodZajisteni);
            string kolonaIdProcesu = DataHelper.GetColumnName_By_PropertyName<Basel2>(membersIdProcesu);

            whereBuilder.Append(kolonaKodZajisteni, kodZajisteni);
            whereBuilder.Append(kolonaIdProcesu, idProcesu);
            List<Basel2> vyslednyList = new List<Basel2>(ZajisteniBll.GetList<Basel2>(db_dravidor, whereBuilder.ToString(), null, "CZ"));

            if (vyslednyList.Count > 0)
            {
                return vyslednyList[0];
            }

            return null;
        }
        /// <summary>
        /// Unlike the private lookup, this does not filter by process and returns every matching
        /// row.
        /// </summary>
        public static IEnumerable<Basel2> GetBasel2ByKodZajisteni(DBLib db_dravidor, string kodZajisteni)
        {
            SqlWhereBuilder whereBuilder = new SqlWhereBuilder();
            string membersKodZajisteni = MembersOf<Basel2>.GetName(b => b.KodZajisteni);
            string kolonaKodZajisteni = DataHelper.GetColumnName_By_PropertyName<Basel2>(membersKodZajisteni);

            whereBuilder.Append(kolonaKodZajisteni, kodZajisteni);
            return ZajisteniBll.GetList<Basel2>(db_dravidor, whereBuilder.ToString(), null, "CZ");
        }

        public static void GenerateBaslIITaskHard(DBLib db_dravidor, long idZajisteni, long[] seznamIdPartneru, long idUzivatele, string uzivatel)
        {
            // A hard task has no limit, so null is passed as the limit id.
            GenerateBaslIITask(db_dravidor, "BASELII_HARD", idZajisteni, null, seznamIdPartneru, idUzivatele, uzivatel);
        }

        public static void GenerateBaslIITaskLimit(DBLib db_dravidor, long idZajisteni, long idLimitu, long[] seznamIdPartneru, long idUzivatele, string uzivatel)
        {
            GenerateBaslIITask(db_dravidor, "BASELII_LIMIT", idZajisteni, idLimitu, seznamIdPartneru, idUzivatele, uzivatel);
        }

        /// <summary>
        /// idLimitu is typed object so that the null from the hard variant can reach the parameter.
        /// </summary>
        private static void GenerateBaslIITask(DBLib db_dravidor, string taskTypeCode, long idZajisteni, object idLimitu, long[] seznamIdPartneru, long idUzivatele, string uzivatel)
        {
            ParameterCollection p = new ParameterCollection(db_dravidor);
            p.AddString("aTaskTypeCode", taskTypeCode);
            p.AddInt("aIdZajisteni", idZajisteni);
            p.AddInt("aIdLimit", idLimitu);
            // Partner ids are joined with commas and no spaces. For example, {12, 7, 30} becomes
            // "12,7,30", and an empty array gives an empty string.
            p.AddString("aPartnersDelim", string.Join(",", System.Linq.Enumerable.ToArray<string>(System.Linq.Enumerable.Select<long, string>(seznamIdPartneru, id => id.ToString()))));
            p.AddInt("aIdUser", idUzivatele);
            p.AddString("aUser", uzivatel);
            // The timestamp comes from the local clock, not the database's.
            p.AddDateTime("aNow", DateTime.Now);
            db_dravidor.ExecuteProcedure(@"RM_TASK_PKG.GenerateBaselIITask", p);
        }
    }
}
