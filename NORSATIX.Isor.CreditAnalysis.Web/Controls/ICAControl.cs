namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    /// <summary>
    /// Definuje prvky, co musi mit control s funkcionalii odeslani basicData formu do DB
    /// </summary>
    public interface ICAControl
    {
        /// <summary>
        /// Zpracuje ulozeni pri nakliku tlacitka Ulozit
        /// </summary>
        void ProcessSave();

        /// <summary>
        /// Zpracuje vrati BasicData control do stavu 'pouze pro cteni'
        /// </summary>
        void ProcessBack();

        /// <summary>
        /// Funkce, ktera zpracuje chovani controlu, pokud uzivatel provede zmenu a chce zmenu ulozit
        /// </summary>
        void ProcessChange();
    }
}
