/*
 * Holds a name and id, defaulting to empty and zero, plus SkupinyZajisteni and
 * SkupinyZajisteni_Typy values.
 */
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	public class IdNameParam
	{
		public string Name { get; set; } = "";
		public long Id { get; set; } = 0;
		public SkupinyZajisteni SkupinaZajisteni { get; set; }
		public SkupinyZajisteni_Typy TypZajisteni { get; set; }
	}
}
