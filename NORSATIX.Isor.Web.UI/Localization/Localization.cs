using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace NORSATIX.Isor.Web.UI.Localization {
	internal  class Localization {

		private static readonly ResourceManager cz = new ResourceManager("NORSATIX.Isor.Web.UI.Localization.Resources.CZ",
			Assembly.GetExecutingAssembly());

		private static readonly ResourceManager en = new ResourceManager("NORSATIX.Isor.Web.UI.Localization.Resources.EN",
			Assembly.GetExecutingAssembly());



		/// <summary>
		/// Vrati lokalizovany retezec v aktualnim, objevujici se jazyce
		/// </summary>
		/// <param name="key">klic</param>
		/// <returns></returns>
		public static string GetString(string key) {
			return GetString(key, LanguageProvider.CurrentLanguage);
		}
		/// <summary>
		/// Vrati lokalizovany retezec
		/// </summary>
		/// <param name="key">klic</param>
		/// <param name="lang">kod jazyka</param>
		/// <returns></returns>
		public static string GetString(string key, string lang) {
			// Only CZ and EN are known, in any letter case. Any other code leaves rm null and the
			// lookup throws.
			ResourceManager rm = null;
			switch(lang.ToUpper()){
				case "CZ":
					rm = cz; break;
				case "EN":
					rm = en; break;
			}

			string foundString = rm.GetString(key);
			// A missing key yields an empty string, never null.
			return foundString == null ? string.Empty : foundString;
		}
	}
}
