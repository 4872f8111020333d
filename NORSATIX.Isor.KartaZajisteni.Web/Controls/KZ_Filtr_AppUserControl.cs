/*
 * Abstract base for KZ controls that copy their filter inputs into a ZajisteniFiltr.
 */
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public abstract class KZ_Filtr_AppUserControl<T> : KZ_AppUserControl<T>
    {
        public abstract void GetData(ref ZajisteniFiltr filtr);
    }
}
