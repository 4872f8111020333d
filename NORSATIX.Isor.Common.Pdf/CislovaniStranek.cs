/*
 * Three page numbering choices, valued 1 to 3.
 */
namespace NORSATIX.Isor.Common.Pdf
{
    public enum CislovaniStranek
    {
		Zadne = 1,
		StranaXzYUprostred = 2,
		CisloVpravo = 3
	}
}
