/*
 * Holds a rate record keyed by IdTypZajisteni with four integer rates, and a periodicity enum
 * whose members carry fixed stored numbers.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;


namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    #region Diskontni sazba

    public struct DiskontniSazba
    {
        public long IdTypZajisteni;
        public int RateAa;
        public int RateAn;
        public int RateNa;
        public int RateNn;
    }
    #endregion


    #region Pojistne periodicita

    /// <summary>
    /// Members have explicit values, so a stored number maps back to a member by a plain cast.
    /// </summary>
    public enum PojistnePeriodicita
    {

        Monthly = 700,
        Quarterly = 701,
        Yearly = 702
        
    }
    #endregion
    

}
