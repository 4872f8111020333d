/*
 * Declares an empty static class with no members or logic.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	public static class PoskytovatelBll
	{
	}
}
