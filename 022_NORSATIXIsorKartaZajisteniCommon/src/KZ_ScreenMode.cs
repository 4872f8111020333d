namespace NORSATIX.Isor.KartaZajisteni.Common
{
    /// <summary>
    /// Only the member names are used here. The values are implicit from 0, so inserting a member
    /// shifts any stored number.
    /// </summary>
    public enum KZ_ScreenMode
    {
        PohledovyMod,
        Editace,
        ZVenku,
        Historie
    }
}
