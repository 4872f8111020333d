using cz.belletix.db;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Common
{
    /// <summary>
    /// Spojeni do databaze ISOR pro aplikaci uverove analyzy.
    /// </summary>
    public static class DBLibUtils
    {
        public static DBLib GetConnectionDB()
        {
            return cz.belletix.isor.Frame.Db.GetConnectionDB();
        }
    }
}
