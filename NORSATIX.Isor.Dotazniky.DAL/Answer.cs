namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Odpoved na otazku (DQ_ANSWER): zvolena odpoved sablony a/nebo komentar.
    /// </summary>
    public class Answer
    {
        public long Idanswer { get; set; }
        public long Idquestion { get; set; }
        public Templateanswer Templateanswer { get; set; }
        public string Commentvalue { get; set; }
    }
}
