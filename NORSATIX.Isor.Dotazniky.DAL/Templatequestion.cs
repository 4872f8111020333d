using System.Collections.Generic;

namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Otazka sablony (DQ_TEMPLATEQUESTION) s typem ovladaciho prvku a nabizenymi odpovedmi.
    /// </summary>
    public class Templatequestion
    {
        public long Idtemplatequestion { get; set; }
        public long Idtemplatequestionnaire { get; set; }
        public int Questionindex { get; set; }
        public string Name { get; set; }
        public Controlitem Controlitem { get; set; }
        public List<Templateanswer> Templateanswers { get; set; }
    }
}
