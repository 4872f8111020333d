/*
 * Lists the role code strings that are checked against a user's roles, as UserRights.HasUserRights
 * does. They are static readonly rather than const, so their values are read at run time and they
 * cannot be used as switch case labels.
 */
namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public class KZ_Roles
    {
        public static readonly string All = "MIMEMEX_COL_ALL"; //Administrátor
        public static readonly string Admin = "MIMEMEX_COL_ADMIN"; //Majetkový administrátor
        public static readonly string LoanAdmin = "MIMEMEX_COL_LOAN_ADMIN"; //Úvěrový administrátor-hlavní
        public static readonly string Risk = "MIMEMEX_COL_RISK"; //Úvěrový administrátor-risk
        public static readonly string AccountOfficer = "MIMEMEX_COL_ACC_OFFICER"; //Vypracovatel FCP
        public static readonly string CollateralManagement = "MIMEMEX_COL_COL_MAN"; //Vypracovatel WCP
        public static readonly string Special = "MIMEMEX_COL_EXTRA"; //Majetkový poradce
        /// <summary>
        /// KZNCV and KZNCV_SV each gate exactly one operation in UserRights, one for each of the
        /// two NCV editing operations.
        /// </summary>
        public static readonly string KZNCV = "MIMEMEX_COL_KZNCV";
        public static readonly string KZNCV_SV = "MIMEMEX_COL_KZNCV_SV";
        public static readonly string CreditControl = "MIMEMEX_COL_CC";
        public static readonly string Sales = "MIMEMEX_COL_SALES";
    }
}
