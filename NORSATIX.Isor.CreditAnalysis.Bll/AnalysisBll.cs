/*
 * Reads the credit analysis data stored for a CA document id through CaEntities contexts created
 * by Dal.CreateContext. Most lookups open their own context, keep only rows whose part and parent
 * Header are both active, and return the one with the highest id when several match. Callers
 * therefore get entities whose context is already disposed; the Header overload that takes a
 * context keeps the row tracked for updates. GetUserName queries RM_USER directly over the
 * context's store connection.
 */
using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Data;

namespace NORSATIX.Isor.CreditAnalysis.Bll
{
    /// <summary>
    /// Čtení úvěrové analýzy podle id dokumentu CA (folder.IdCAExtDoc): aktivní hlavička dokumentu a její části.
    /// </summary>
    public static class AnalysisBll
    {
        public static Header GetAnalysisHeaderByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // The Header comes back after its context is disposed, so editing it saves nothing
                // unless it is attached again; to change it, call the overload that takes a
                // context.
                return GetAnalysisHeaderByDocumentId(context, idDocument);
            }
        }

        /// <summary>
        /// Hlavička sledovaná daným kontextem (volající ji mění a ukládá přes context.SaveChanges()).
        /// </summary>
        public static Header GetAnalysisHeaderByDocumentId(CaEntities context, long idDocument)
        {
            context.CheckContext();
            // The highest IdHeader among active headers wins, e.g. active headers 12 and 15 for
            // one document give 15; if no header is active, the result is null.
            return context.Headers.Where(x => x.DocumentId == idDocument && x.IsActive).OrderByDescending(x => x.IdHeader).FirstOrDefault();
        }

        public static Characteristic GetCharacteristicByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // Include loads the Header in the same query, so it is filled on the returned part
                // even after the context is disposed; the highest IdCharacteristic wins, and the
                // result is null when nothing matches.
                return context.Characteristics.Include("Header").Where(x => x.Header.DocumentId == idDocument && x.Header.IsActive && x.IsActive).OrderByDescending(x => x.IdCharacteristic).FirstOrDefault();
            }
        }

        public static CutOff GetCutOffByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // Same filter and choice as the characteristic lookup, ordered by IdCutOff.
                return context.CutOffs.Include("Header").Where(x => x.Header.DocumentId == idDocument && x.Header.IsActive && x.IsActive).OrderByDescending(x => x.IdCutOff).FirstOrDefault();
            }
        }

        public static RedFlag GetRedFlagByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return context.RedFlags.Include("Header").Where(x => x.Header.DocumentId == idDocument && x.Header.IsActive && x.IsActive).OrderByDescending(x => x.IdRedFlags).FirstOrDefault();
            }
        }

        public static Summary GetSummaryByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return context.Summaries.Include("Header").Where(x => x.Header.DocumentId == idDocument && x.Header.IsActive && x.IsActive).OrderByDescending(x => x.IdSummary).FirstOrDefault();
            }
        }

        public static ShortTermCashFlow GetShortTermCashFlowByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return context.ShortTermCashFlows.Include("Header").Where(x => x.Header.DocumentId == idDocument && x.Header.IsActive && x.IsActive).OrderByDescending(x => x.IdShortTermCashFlow).FirstOrDefault();
            }
        }

        public static List<LongTermCashFlow> GetLongTermCashFlowByDocumentId(long idDocument)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // Returns all active rows, oldest DateCreated first, and an empty list when none
                // match; Header is only used in the filter and is not loaded.
                return context.LongTermCashFlows.Where(x => x.Header.DocumentId == idDocument && x.Header.IsActive && x.IsActive).OrderBy(x => x.DateCreated).ToList();
            }
        }

        public static LongTermCashFlow GetLongTermCashFlowById(long id)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // No IsActive check: the row with this id is returned whether it is active or not,
                // or null when there is none.
                return context.LongTermCashFlows.Where(x => x.IdLongTermCashFlow == id).FirstOrDefault();
            }
        }

        public static byte[] GetLongTermCashFlowFile(long id)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // Projecting to Data reads only that column; null means there is no such row or no
                // data.
                return context.LongTermCashFlows.Where(x => x.IdLongTermCashFlow == id).Select(x => x.Data).FirstOrDefault();
            }
        }

        /// <summary>
        /// Aktivní (nestornovaný) dokument CreditTool složky CreditTool.
        /// </summary>
        public static long GetActiveCTIdDocument(DBLib db, long idFolderCT)
        {
            return new CT_Folder(idFolderCT).IdDocument;
        }

        /// <summary>
        /// Jméno uživatele pro auditní sloupce (RM_USER), jinak jeho id.
        /// </summary>
        internal static string GetUserName(CaEntities context, long idUser)
        {
            var connection = ((EntityConnection)context.Connection).StoreConnection;
            // open is true when this method has to open the connection itself; the finally block
            // closes it only in that case, so a connection the caller already had open stays open.
            bool open = connection.State != System.Data.ConnectionState.Open;
            if (open)
                connection.Open();
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT AUTHNAME FROM RM_USER WHERE IDUSER = @IDUSER";
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "IDUSER";
                    parameter.Value = idUser;
                    command.Parameters.Add(parameter);
                    // ExecuteScalar gives null when no row matches and DBNull when AUTHNAME is
                    // null; either case falls back to the id as text, e.g. user 42 gives "42".
                    var name = command.ExecuteScalar();
                    return name == null || name == DBNull.Value ? idUser.ToString() : name.ToString();
                }
            }
            finally
            {
                if (open)
                    connection.Close();
            }
        }
    }
}
