/*
 * Exposes localized validation messages for text box formats, each looked up through Localization
 * in the current request's language on every access.
 */
using System.Text;

namespace NORSATIX.Isor.Web.UI.Localization
{
    public class ValidationMessages
    {
        public static string TB_RX_Decimal { get { return Localization.GetString("Msg_TB_RX_Decimal"); } }
        public static string TB_RX_Integer { get { return Localization.GetString("Msg_TB_RX_Integer"); } }
        public static string TB_RX_SignedInteger { get { return Localization.GetString("Msg_TB_RX_SignedInteger"); } }
        public static string TB_RX_BCN { get { return Localization.GetString("Msg_TB_RX_BCN"); } }
    }
}
