using NORSATIX.Isor.Web.UI.Controls;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI {
	/// <summary>
	/// Helper pro nastaveni parametru validatoru
	/// </summary>
	public class ValidationHelper {
		/// <summary>
		/// Inicializuje ceskou CurrencyCustomValidator
		/// </summary>
		/// <param name="validator">Validátor</param>
        /// <param name="validationGroup">Validační skupina validátoru</param>
		/// <param name="atributName">Název atributu (pro chybovou hlášku)</param>
		/// <param name="initialValue">Počáteční hodnota</param>
		public static void Initialize(CurrencyCustomValidator validator, string validationGroup, string atributName, string initialValue) {
			validator.InitialValue = initialValue;
			Initialize(validator, validationGroup, atributName);
		}
		/// <summary>
		/// Inicializuje ceskou RequiredFieldValidator
		/// </summary>
		/// <param name="validator"></param>
        /// <param name="validationGroup">Validační skupina validátoru</param>
		/// <param name="atributName">Název atributu (pro chybovou hlášku)</param>
		/// <param name="initialValue">Počáteční hodnota</param>
		public static void Initialize(RequiredFieldValidator validator, string validationGroup, string atributName, string initialValue) {
			validator.InitialValue = initialValue;
			Initialize(validator, validationGroup, atributName);
		}

		/// <summary>
		/// Inicializuje ceskou BaseValidator
		/// </summary>
		/// <param name="validator">Validátor</param>
        /// <param name="validationGroup">Validační skupina validátoru</param>
		/// <param name="atributName">Název atributu (pro chybovou hlášku)</param>
		public static void Initialize(BaseValidator validator, string validationGroup, string atributName) {
			validator.ValidationGroup = validationGroup;
			validator.ErrorMessage = string.Format("Atribut {0} musí být vyplněn", atributName);
		}
	}
}
