/*
 * BOLD, ITALIC and UNDERLINE are distinct powers of two, so they combine bitwise.
 */
namespace NORSATIX.Isor.Common.Pdf
{
    public enum StylFontu
    {
		NORMAL = 1,
		BOLD = 2,
		ITALIC = 4,
		UNDERLINE = 8
	}
}
