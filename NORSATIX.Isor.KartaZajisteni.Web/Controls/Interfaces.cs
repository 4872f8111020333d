using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Web.Core.SeznamKaret;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public interface IKZControl
    {
        /// <summary>
        /// Takes the type first and the group second.
        /// </summary>
        void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typ, SkupinyZajisteni skupina);
    }

    /// <summary>
    /// Delegát pro událost indikující změnu aktuálního módu.
    /// </summary>
    /// <param name="mode">Nový mode.</param>
    public delegate void ModeChangedEventHandler(KZ_ScreenMode mode);

    /// <summary>
    /// Delegát pro událost indikující vybírání/změnu aktuální karty.
    /// </summary>
    /// <param name="id">Id aktuální karty.</param>
    public delegate void ViewedCardEventHandler(long id);

    public delegate SeznamKaretZajisteni SeznamKaretDataNeededEventHandler();

    /// <summary>
    /// Takes the group first and the type second, the reverse of
    /// PerformActionAfterControlTypeSelection.
    /// </summary>
    public delegate void SkupinaATypZajisteniHandler(SkupinyZajisteni skupinaZajisteni, SkupinyZajisteni_Typy typZajisteni);
}
