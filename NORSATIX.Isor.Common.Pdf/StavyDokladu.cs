/*
 * Document states as an enum with six values, 1 to 6.
 */
namespace NORSATIX.Isor.Common.Pdf
{
	public enum StavyDokladu
	{
		ROZPRACOVAN = 1,
		VERIFIKOVAN_DSP = 2,
		PODEPSAN = 3,
		VRACEN = 4,
		ARCHIVOVAN = 5,
		KONCEPT = 6
	}

}
