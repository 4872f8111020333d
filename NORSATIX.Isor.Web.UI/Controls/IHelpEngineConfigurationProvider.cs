/*
 * Supplies HelpControl, through its nearest implementing ancestor, with the module name, the
 * current language and the mapping from help code to file.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections;

namespace NORSATIX.Isor.Web.UI.Controls {
	public interface IHelpEngineConfigurationProvider {
		System.Collections.IDictionary HelpCodeMapping { get; }
		string ModuleName { get; }
		string ActualLanguage { get; }
	}
}
