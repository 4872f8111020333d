namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Nabizena odpoved otazky sablony (DQ_TEMPLATEANSWER) a jeji bodove ohodnoceni.
    /// </summary>
    public class Templateanswer
    {
        public long Idtemplateanswer { get; set; }
        public long Idtemplatequestion { get; set; }
        public int Answerindex { get; set; }
        public string Title { get; set; }
        public decimal? Points { get; set; }
    }
}
