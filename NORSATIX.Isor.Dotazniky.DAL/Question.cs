using System.Collections.Generic;

namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Otazka dotazniku (DQ_QUESTION); nerelevantni otazka ma misto odpovedi komentar.
    /// </summary>
    public class Question
    {
        public long Idquestion { get; set; }
        public long Idquestionnaire { get; set; }
        public string Name { get; set; }
        public bool IsIrrelevant { get; set; }
        public string IrrelevantComment { get; set; }
        public Templatequestion Templatequestion { get; set; }
        public List<Answer> Answers { get; set; }
    }
}
