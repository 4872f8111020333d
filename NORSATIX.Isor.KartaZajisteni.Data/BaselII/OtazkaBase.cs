/*
 * Holds the shared state of a yes/no question and its recorded answer: text, source,
 * responsibility, answer, who changed it and when, group and the owning Zajisteni id. The fields
 * are protected so that subclasses such as OtazkaLimit fill them while loading rows. Apart from
 * Odpoved, callers can only read them.
 */
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public abstract class OtazkaBase
    {
        protected long idOtazka;
        protected string otazka;
        protected string zdroj;
        protected string odpovednost;
        protected bool? odpoved;
        protected DateTime? lastModified;
        protected string modifiedBy;

        protected long? skupina;

        protected long? idOdpoved;
        protected long zajisteniId;

        public long Zajisteni { get { return this.zajisteniId; } }
        public long IdOtazka { get { return this.idOtazka; } }
        public string Otazka { get { return this.otazka; } }
        /// <summary>
        /// Only "\n" is replaced with a line-break tag, so in "\r\n" the "\r" stays in place.
        /// </summary>
        public string OtazkaHtml { get { return this.otazka.Replace("\n", "<br />"); } }
        public string Zdroj { get { return this.zdroj; } }
        public string Odpovednost { get { return this.odpovednost; } }
        public bool? Odpoved { get { return this.odpoved; } set { this.odpoved = value; } }
        public string OdpovedText
        {
            get
            {
                // Three states: null gives Missing, false gives No and true gives Yes.
                if (!this.odpoved.HasValue)
                    return "Missing";
                else if (!this.odpoved.Value)
                    return "No";
                else
                    return "Yes";
            }
        }
        public DateTime? LastModified { get { return this.lastModified; } }
        public string ModifiedBy { get { return this.modifiedBy; } }
        public long? IdOdpoved { get { return this.idOdpoved; } }
        /// <summary>
        /// A null group maps to Skupina.None. Any other stored number is cast straight to the enum.
        /// </summary>
        public Skupina Skupina { get { return this.skupina.HasValue ? (Skupina)this.skupina.Value : Skupina.None; } }

    }


}
