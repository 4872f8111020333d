/*
 * Three options with implicit values: Filter 0, Prehled 1, Detail 2.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public enum FiltrKombo
    {
        Filter,
        Prehled,
        Detail
    }
}
