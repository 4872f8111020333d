/*
 * Writes credit-analysis sections back to the database. Each SaveX method opens its own context,
 * loads the stored row whose key matches the incoming entity's key, and hands both to Save. Save
 * copies the values, stamps the user and time through SetModified, and commits.
 * CreateLongTermCashFlow and RemoveLongTermCashFlow add and delete cash-flow files the same way,
 * with one context per call, so no state is shared between calls. The passed entities are never
 * attached themselves; only the rows loaded here are tracked and written.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using NORSATIX.Isor.CreditAnalysis.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Bll
{
    /// <summary>
    /// Ukládání úvěrové analýzy. Entity přicházejí odpojené (načtené zaniklým kontextem): hodnoty se
    /// přenesou na uloženou entitu (UpdateAttributesCA) a doplní se údaje o změně.
    /// </summary>
    public static class AnalysisEventBll
    {
        public static void SaveHeader(Header header, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // First throws InvalidOperationException when no header has this id, so a save for
                // a missing row fails before anything is written; the other SaveX methods behave
                // the same way for their own tables.
                Save(context, context.Headers.Where(x => x.IdHeader == header.IdHeader).First(), header, idUser);
            }
        }

        public static void SaveCharacteristic(Characteristic characteristic, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                Save(context, context.Characteristics.Where(x => x.IdCharacteristic == characteristic.IdCharacteristic).First(), characteristic, idUser);
            }
        }

        public static void SaveCutOff(CutOff cutOff, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                Save(context, context.CutOffs.Where(x => x.IdCutOff == cutOff.IdCutOff).First(), cutOff, idUser);
            }
        }

        public static void SaveRedFlag(RedFlag redFlag, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                Save(context, context.RedFlags.Where(x => x.IdRedFlags == redFlag.IdRedFlags).First(), redFlag, idUser);
            }
        }

        public static void SaveSummary(Summary summary, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                Save(context, context.Summaries.Where(x => x.IdSummary == summary.IdSummary).First(), summary, idUser);
            }
        }

        public static void SaveShortTermCashFlow(ShortTermCashFlow shortTermCashFlow, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                Save(context, context.ShortTermCashFlows.Where(x => x.IdShortTermCashFlow == shortTermCashFlow.IdShortTermCashFlow).First(), shortTermCashFlow, idUser);
            }
        }

        public static void SaveLongTermCashFlow(LongTermCashFlow longTermCashFlow, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                Save(context, context.LongTermCashFlows.Where(x => x.IdLongTermCashFlow == longTermCashFlow.IdLongTermCashFlow).First(), longTermCashFlow, idUser);
            }
        }

        /// <summary>
        /// Nový soubor dlouhodobého financování k aktivní hlavičce dokumentu.
        /// </summary>
        public static void CreateLongTermCashFlow(byte[] data, string fileName, long idDocument, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // The header is read through this same context, which is required because
                // assigning it to the new entity below is what brings that entity into the context
                // as added, so SaveChanges inserts it.
                Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(context, idDocument);
                // One timestamp feeds both DateCreated and LastModified, so a new file shows
                // identical created and modified times.
                DateTime now = DateTime.Now;
                LongTermCashFlow longTermCashFlow = LongTermCashFlow.CreateLongTermCashFlow(0, AnalysisBll.GetUserName(context, idUser), idUser, now, now, true);
                longTermCashFlow.Filename = fileName;
                // LongLength is the byte count, so a 2048-byte upload stores FileSize 2048; a null
                // data array throws NullReferenceException here.
                longTermCashFlow.FileSize = data.LongLength;
                longTermCashFlow.Data = data;
                longTermCashFlow.IsFinal = false;
                longTermCashFlow.Header = header;
                context.SaveChanges();
            }
        }

        public static void RemoveLongTermCashFlow(long id, long idUser)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // First throws InvalidOperationException when no file has this id, so nothing is
                // deleted.
                LongTermCashFlow stored = context.LongTermCashFlows.Where(x => x.IdLongTermCashFlow == id).First();
                context.Delete(stored);
                SetModified(context, stored, idUser);
                context.SaveChanges();
            }
        }

        private static void Save(CaEntities context, EntityObject stored, EntityObject modified, long idUser)
        {
            stored.UpdateAttributesCA(modified);
            // The stamp is applied after the copy, so it overrides any value the copy wrote to
            // ModifiedBy, ModifiedById or LastModified.
            SetModified(context, stored, idUser);
            context.SaveChanges();
        }

        private static void SetModified(CaEntities context, EntityObject entity, long idUser)
        {
            // dynamic binds the three property names at run time, so any entity type with
            // ModifiedBy, ModifiedById and LastModified works, and a type lacking one of them
            // throws RuntimeBinderException.
            dynamic audited = entity;
            // The user name is looked up through the caller's context on every call, with no
            // caching.
            audited.ModifiedBy = AnalysisBll.GetUserName(context, idUser);
            audited.ModifiedById = idUser;
            audited.LastModified = DateTime.Now;
        }
    }
}
