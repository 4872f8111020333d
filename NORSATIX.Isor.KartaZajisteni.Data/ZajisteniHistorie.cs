using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
	///<summary>
	///ISORKZ
	///</summary>
	[MapTable(IdColumnName = "ID_HISTORIE", TableName = "ZAJISTENI_HISTORIE")]
	[MapTableLoadList(IdColumn = "ID_HISTORIE", Name = "ZAJISTENI_HISTORIE")]
	public class ZajisteniHistorie : ZakladniEntita
	{
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public ZajisteniHistorie()
			: base()
		{

		}
		#endregion
	}
}
