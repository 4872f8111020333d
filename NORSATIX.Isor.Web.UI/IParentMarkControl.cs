namespace NORSATIX.Isor.Web.UI {
	/// <summary>
	/// Dekorator pro nastaveni oznaceni polse pro rodicovsky kontener
	/// </summary>
	public interface IParentMarkControl {

		/// <summary>
		/// Tridy pro css definici
		/// </summary>
		string MarkControlCssClass { get; }

		/// <summary>
		/// Viditelne markovaci zony
		/// </summary>
		long VisibleMarkGroups { get; }
	}
}
