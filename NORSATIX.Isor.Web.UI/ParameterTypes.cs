namespace NORSATIX.Isor.Web.UI
{
	/// <summary>
	/// Chovani textu se zkracovanim
	/// </summary>
	public enum ShowExtendedTooltip { Never, ByLength, Always }

	/// <summary>
	/// Druh boxu
	/// </summary>
	public enum TextBoxType { Text, Integer, Integer2, Decimal, RcIc, SignedInteger }

	/// <summary>
	/// Kinds of data value a control can hold.
	/// </summary>
	public enum DataValueType { GenericText, TextInteger, Integer, Decimal, BCN }

	public enum ControlMode { ReadOnly, Editable, None, Default = ReadOnly, Read = ReadOnly, Normal = ReadOnly, SHOW = ReadOnly, Edit = Editable, EDIT = Editable }
}
