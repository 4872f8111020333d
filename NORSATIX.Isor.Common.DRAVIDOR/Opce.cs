/*
 * Holds the option settings for a task: one flag per section, plus a bank-side and a client-side
 * settings object for each of three sections (MimoradnaSplatka, ProdlouzeniSplatnosti, Konverze).
 * CopyTo transfers every flag and sub-object value into another instance. Validate collects
 * localized error messages: it checks each switched-on section by asking both sides to validate
 * themselves, then merges their messages under a section heading. The sub-objects are created once
 * in the constructor and never replaced, so loaders and CopyTo always write into existing
 * instances.
 */
using System;
using System.Collections.Generic;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class Opce
    {
        /// <summary>
        /// All six sub-objects are built here because their setters are private; nested object
        /// initializers in the loader and every assignment in CopyTo write into these instances and
        /// would throw on null otherwise.
        /// </summary>
        public Opce()
        {
            MimoradnaSplatkaBanka = new OpceMimoradnaSplatka();
            MimoradnaSplatkaKlient = new OpceMimoradnaSplatka();
            ProdlouzeniSplatnostiBanka = new OpceProdlouzeniSplatnosti();
            ProdlouzeniSplatnostiKlient = new OpceProdlouzeniSplatnosti();
            KonverzeBanka = new OpceKonverze();
            KonverzeKlient = new OpceKonverze();
        }

        public OpceMimoradnaSplatka MimoradnaSplatkaBanka { get; private set; }
        public OpceMimoradnaSplatka MimoradnaSplatkaKlient { get; private set; }
        public OpceProdlouzeniSplatnosti ProdlouzeniSplatnostiBanka { get; private set; }
        public OpceProdlouzeniSplatnosti ProdlouzeniSplatnostiKlient { get; private set; }
        public OpceKonverze KonverzeBanka { get; private set; }
        public OpceKonverze KonverzeKlient { get; private set; }

        /// <summary>
        /// Section switches: Validate checks a section's sub-objects only when its flag is true,
        /// and checks nothing at all unless LimitOpce is true.
        /// </summary>
        public bool ProdlouzeniSplatnosti { get; set; }
        public bool Konverze { get; set; }
        public bool MimoradnaSplatka { get; set; }
        public bool LimitOpce { get; set; }
        public bool NenalezenaOpce { get; set; }

        /// <summary>
        /// Copies value by value into the target's existing sub-objects rather than handing over
        /// references; every copied property is a nullable value type, so later edits to either
        /// instance do not show in the other.
        /// </summary>
        public void CopyTo(Opce target)
        {
            // A null target fails at once, before any field is written, so no partial copy can
            // occur.
            if (target == null)
                throw new ArgumentNullException("CopyTo - Opce target");
            target.LimitOpce = this.LimitOpce;
            target.NenalezenaOpce = this.NenalezenaOpce;

            target.MimoradnaSplatka = this.MimoradnaSplatka;
            target.MimoradnaSplatkaBanka.Frekvence = this.MimoradnaSplatkaBanka.Frekvence;
            target.MimoradnaSplatkaBanka.KonecneDatum = this.MimoradnaSplatkaBanka.KonecneDatum;
            target.MimoradnaSplatkaBanka.Limit = this.MimoradnaSplatkaBanka.Limit;
            target.MimoradnaSplatkaBanka.Naklady = this.MimoradnaSplatkaBanka.Naklady;
            target.MimoradnaSplatkaBanka.PocatecniDatum = this.MimoradnaSplatkaBanka.PocatecniDatum;
            target.MimoradnaSplatkaBanka.PoplatekCastka = this.MimoradnaSplatkaBanka.PoplatekCastka;
            target.MimoradnaSplatkaBanka.PoplatekProc = this.MimoradnaSplatkaBanka.PoplatekProc;
            target.MimoradnaSplatkaBanka.PoplatekTyp = this.MimoradnaSplatkaBanka.PoplatekTyp;
            target.MimoradnaSplatkaBanka.Pravo = this.MimoradnaSplatkaBanka.Pravo;
            target.MimoradnaSplatkaBanka.Vyse = this.MimoradnaSplatkaBanka.Vyse;
            target.MimoradnaSplatkaKlient.Frekvence = this.MimoradnaSplatkaKlient.Frekvence;
            target.MimoradnaSplatkaKlient.KonecneDatum = this.MimoradnaSplatkaKlient.KonecneDatum;
            target.MimoradnaSplatkaKlient.Limit = this.MimoradnaSplatkaKlient.Limit;
            target.MimoradnaSplatkaKlient.Naklady = this.MimoradnaSplatkaKlient.Naklady;
            target.MimoradnaSplatkaKlient.PocatecniDatum = this.MimoradnaSplatkaKlient.PocatecniDatum;
            target.MimoradnaSplatkaKlient.PoplatekCastka = this.MimoradnaSplatkaKlient.PoplatekCastka;
            target.MimoradnaSplatkaKlient.PoplatekProc = this.MimoradnaSplatkaKlient.PoplatekProc;
            target.MimoradnaSplatkaKlient.PoplatekTyp = this.MimoradnaSplatkaKlient.PoplatekTyp;
            target.MimoradnaSplatkaKlient.Pravo = this.MimoradnaSplatkaKlient.Pravo;
            target.MimoradnaSplatkaKlient.Vyse = this.MimoradnaSplatkaKlient.Vyse;


            target.ProdlouzeniSplatnosti = this.ProdlouzeniSplatnosti;

            target.ProdlouzeniSplatnostiBanka.DelkaDoby = this.ProdlouzeniSplatnostiBanka.DelkaDoby;
            target.ProdlouzeniSplatnostiBanka.Frekvence = this.ProdlouzeniSplatnostiBanka.Frekvence;
            target.ProdlouzeniSplatnostiBanka.KonecneDatum = this.ProdlouzeniSplatnostiBanka.KonecneDatum;
            target.ProdlouzeniSplatnostiBanka.PocatecniDatum = this.ProdlouzeniSplatnostiBanka.PocatecniDatum;
            target.ProdlouzeniSplatnostiBanka.Pravo = this.ProdlouzeniSplatnostiBanka.Pravo;

            target.ProdlouzeniSplatnostiKlient.DelkaDoby = this.ProdlouzeniSplatnostiKlient.DelkaDoby;
            target.ProdlouzeniSplatnostiKlient.Frekvence = this.ProdlouzeniSplatnostiKlient.Frekvence;
            target.ProdlouzeniSplatnostiKlient.KonecneDatum = this.ProdlouzeniSplatnostiKlient.KonecneDatum;
            target.ProdlouzeniSplatnostiKlient.PocatecniDatum = this.ProdlouzeniSplatnostiKlient.PocatecniDatum;
            target.ProdlouzeniSplatnostiKlient.Pravo = this.ProdlouzeniSplatnostiKlient.Pravo;

            target.Konverze = this.Konverze;

            target.KonverzeBanka.Frekvence = this.KonverzeBanka.Frekvence;
            target.KonverzeBanka.Pravo = this.KonverzeBanka.Pravo;
            target.KonverzeBanka.PocatecniDatum = this.KonverzeBanka.PocatecniDatum;
            target.KonverzeBanka.KonecneDatum = this.KonverzeBanka.KonecneDatum;

            target.KonverzeKlient.Frekvence = this.KonverzeKlient.Frekvence;
            target.KonverzeKlient.Pravo = this.KonverzeKlient.Pravo;
            target.KonverzeKlient.PocatecniDatum = this.KonverzeKlient.PocatecniDatum;
            target.KonverzeKlient.KonecneDatum = this.KonverzeKlient.KonecneDatum;
        }

        /// <summary>
        /// Returns an empty list when LimitOpce is false or nothing is wrong; otherwise one list of
        /// display lines, section headings followed by their field messages.
        /// </summary>
        public List<string> Validate(DBLib db, bool head)
        {
            List<string> list = new List<string>();
            if (LimitOpce)
            {
                // With LimitOpce on but no section chosen, this single message is the whole
                // result, and the blank line for head is not added.
                if (!MimoradnaSplatka && !ProdlouzeniSplatnosti && !Konverze)
                {
                    list.Add(Resources.ResUtils.GetString("Opce_ValidationMessageNoSection"));
                    return list;
                }

                // Localized side labels that the sub-object validators put in parentheses after
                // each missing-field message.
                string side1 = Resources.ResUtils.GetString("Opce_Banka");
                string side2 = Resources.ResUtils.GetString("Opce_Klient");
                bool b;

                if (MimoradnaSplatka)
                {
                    List<string> lst = new List<string>();
                    // Only this section needs db, because its fee check looks up the chosen fee
                    // type's code list entry.
                    b = MimoradnaSplatkaBanka.Validate(ref lst, side1, db);
                    // Both sides are always validated and b ends true if either side holds any
                    // value; a side that is completely empty returns false and adds no messages.
                    b |= MimoradnaSplatkaKlient.Validate(ref lst, side2, db);
                    // Both sides empty gives one "empty section" message instead of per-field
                    // messages.
                    if (!b)
                    {
                        list.Add(Resources.Res.Opce_MS_Empty);
                    }
                    else if (lst.Count > 0)
                    {
                        list.Add(Resources.Res.Opce_MS_ValidationMessage);
                        list.AddRange(lst);
                    }
                }
                if (ProdlouzeniSplatnosti)
                {
                    List<string> lst = new List<string>();
                    b = ProdlouzeniSplatnostiBanka.Validate(ref lst, side1);
                    b |= ProdlouzeniSplatnostiKlient.Validate(ref lst, side2);
                    if (!b)
                    {
                        list.Add(Resources.Res.Opce_PS_Empty);
                    }
                    else if (lst.Count > 0)
                    {
                        list.Add(Resources.Res.Opce_PS_ValidationMessage);
                        list.AddRange(lst);
                    }
                }
                if (Konverze)
                {
                    List<string> lst = new List<string>();
                    b = KonverzeBanka.Validate(ref lst, side1);
                    b |= KonverzeKlient.Validate(ref lst, side2);
                    if (!b)
                    {
                        list.Add(Resources.Res.Opce_K_Empty);
                    }
                    else if (lst.Count > 0)
                    {
                        list.Add(Resources.Res.Opce_K_ValidationMessage);
                        list.AddRange(lst);
                    }
                }
                // When not called for a heading, a blank first entry separates these messages from
                // whatever the caller shows before them; continuing the example, the result has
                // eight entries.
                if (list.Count > 0 && !head)
                    list.Insert(0, "");
            }
            return list;
        }
    }
}
