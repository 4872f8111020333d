namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Sablona dotazniku (DQ_TEMPLATEQUESTIONNAIRE), urcena kodem.
    /// </summary>
    public class Templatequestionnaire
    {
        public long Idtemplatequestionnaire { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
    }
}
