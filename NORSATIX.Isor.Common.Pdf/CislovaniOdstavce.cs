/*
 * Paragraph numbering styles valued 1 to 12; Odstavec.Print renders Zadne as a plain paragraph,
 * Ctverec and PrazdnyCtverec as Wingdings bullets, and the others as list labels.
 */
namespace NORSATIX.Isor.Common.Pdf
{
    public enum CislovaniOdstavce
    {
        /// <summary>
        /// bez cislovani
        /// </summary>
        Zadne = 1,
        Cislo = 2,
        MalePismeno = 3,
        VelkePismeno = 4,
        VelkeRimske = 5,
        MalePismenoVZavorce = 6,
        MalePismenoZavorkaVpravo = 7,
        Ctverec = 8,
        CisloVZavorkach = 9,
        RimskeCisloVZavorkach = 10,
        PrazdnyCtverec = 11,
        VelkeRimskePakCisla = 12
    }
}
