/*
 * The later names are aliases sharing the value of PohledovyMod or Editace, so a switch treats
 * them as one case and ToString may return any of the equal names.
 */
namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public enum KZ_ScreenMode
    {
        PohledovyMod,
        Editace,
        ZVenku,
        Historie,
        Create,
        CreateItem,
        View = PohledovyMod,
        SHOW = PohledovyMod,
        Detail = PohledovyMod,
        DisplayOnly = PohledovyMod,
        Edit = Editace,
        EDIT = Editace,
        KZ_Edit = Editace,
        Modify = Editace,
        Update = Editace
    }
}
