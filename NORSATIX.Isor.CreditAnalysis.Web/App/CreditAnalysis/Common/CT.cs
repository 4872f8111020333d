/*
 * Returns the folder's active document id, or Int64.MinValue when the lookup throws any exception,
 * so callers must test for that sentinel.
 */
using cz.belletix.db;
using NORSATIX.Isor.CreditAnalysis.Bll;
using System;
using System.Web;
using cz.belletix.isor.Frame;


namespace NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Common
{
    public class CT
    {
        public static long GetActiveCTIdDocument(long idFolder)
        {
            try
            {
                return AnalysisBll.GetActiveCTIdDocument(Db.GetConnectionDB(), idFolder);
            }
            catch (Exception)
            {
                return Int64.MinValue;
            }
        }
    }
}
