namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Jazyky
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Angličtina
        /// </summary>
        En = 1,

        /// <summary>
        /// Čeština
        /// </summary>
        Cz = 2
    }

    /// <summary>
    /// Moduly aplikace
    /// </summary>
    public enum Modul
    {
        /// <summary>
        /// Order and values are significant: ConnectionStringKeys in DataHelper lists exactly these
        /// three, and any new value needs an entry there.
        /// </summary>
        KZ = 0,
        DP,
        CM
    }
}
