using System;

namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Kdo a kdy dotaznik zalozil a naposledy zmenil.
    /// </summary>
    public class QuestionnaireAudit
    {
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
