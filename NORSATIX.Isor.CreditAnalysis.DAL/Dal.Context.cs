/*
 * Opens the data context on the named ISOR_CA connection and applies SetNlsSort before returning
 * it; any failure is rethrown with an ISOR_CA prefix and the inner message appended.
 */
using System;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    public static class Dal
    {
        public static CaEntities CreateContext()
        {
            try
            {
                var context = new CaEntities("name=ISOR_CA");
                context.SetNlsSort();
                return context;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                if (ex.InnerException != null)
                    message += " # " + ex.InnerException.Message;
                throw new Exception("ISOR_CA: " + message,ex);
            }
        }
    }
}
