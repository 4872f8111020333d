/*
 * Builds a landscape PDF report of Basel II questions for one record. It first fills an XML tree
 * under a "kz" root with one "limit" element per requested limit, or one merged element covering
 * all of the record's limits. That XML runs through an XSLT template file, and the resulting text
 * becomes a single table that PDFDokument prints to the caller's stream. Line breaks in question
 * text travel as a "*NL*" marker, because the whitespace stripping after the transform would drop
 * real newlines. The marker is turned back into newlines before the table is built.
 */
namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	using cz.belletix.db;
	using System.IO;
	using NORSATIX.Isor.KartaZajisteni.Data;
	using System.Collections.Generic;
	using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
	using System.Xml;
    using NORSATIX.Isor.Common.Pdf;
    using System.Xml.Xsl;
    using System;

    public class BaselIIPdf
    {
		/// <summary>
		/// With a non-empty limits list, each id that resolves to a Limit gets its own element, and
		/// ids that don't resolve are skipped. With a null or empty list, all limits of the record
		/// are merged into one element without limit-specific questions.
		/// </summary>
		public static void ExportLimits(Stream stream, long idZajisteni, List<long> limits, DBLib db_dravidor, string templatePath, string userName, string codeLanguage)
		{
			PDFDokument pdfDokument = new PDFDokument(stream, true, "LANDSCAPE", "", "");
			XmlDocument doc = new XmlDocument();
			XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
			doc.AppendChild(xmldecl);
			Zajisteni z = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni,codeLanguage);
			if (z != null)
			{
				XmlElement rootKz = doc.CreateElement("kz");
				doc.AppendChild(rootKz);
				if (limits != null && limits.Count > 0)
				{
					// Elements follow the order of the list, and a repeated id produces a repeated
					// element.
					foreach (long id in limits)
					{
						Limit l = Limit.GetForId(id);
						if (l != null)
						{
							GetLimitXml(doc, rootKz, z, l.Nazev, l.CastkaMena, l.Maturita, l, l.PartnersComma, userName);
						}
					}
				}
				else
				{
					// Partners are deduplicated by IdPartner, keeping the first name seen. Names,
					// amounts and maturities are not deduplicated. For example, two limits both
					// naming partner 5 list that partner once but list both amounts.
					Dictionary<long, string> partneri = new Dictionary<long, string>();
					List<string> castky = new List<string>();
					List<string> nazvy = new List<string>();
					List<string> maturity = new List<string>();
					List<Limit> l = Limit.GetForZajisteni(z.Id);
					foreach (Limit lx in l)
					{
						castky.Add(lx.CastkaMena);
						nazvy.Add(lx.Nazev);
						maturity.Add(lx.Maturita);
						foreach (LimitPartner p in lx.Partneri)
						{
							if (!partneri.ContainsKey(p.IdPartner))
							{
								partneri.Add(p.IdPartner, p.Nazev);
							}
						}
					}
					// Passes null for the limit, so the merged element carries only the record's
					// general questions.
					GetLimitXml(doc, rootKz, z, string.Join(", ", nazvy.ToArray()), string.Join(", ", castky.ToArray()), string.Join(", ", maturity.ToArray()), null, string.Join(", ", System.Linq.Enumerable.ToArray<string>(partneri.Values)), userName);
				}

			}
			string html = ApplyXslt(doc, templatePath);
			// Restores the newlines that GetOtazkaXml encoded, after ApplyXslt has removed the
			// literal ones.
			Tabulka tab = new Tabulka(html.Replace("*NL*", "\n"), 0F);
			pdfDokument.PridejTabulku(tab);
			pdfDokument.Print(null, null, null, null);
		}

        /// <summary>
        /// Loads and compiles the template again on every call. The document is handed over as a
        /// reader on its serialized text, and every CR, LF and tab is removed from the output.
        /// </summary>
        protected static string ApplyXslt(XmlDocument doc, string templateFilePath)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(templateFilePath);
            StringWriter writer = new StringWriter();

            XmlReader reader = XmlReader.Create(new StringReader(doc.OuterXml));
            transform.Transform(reader, null, writer);

            return writer.ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "");
        }

		protected static void GetLimitXml(XmlDocument doc, XmlElement root, Zajisteni zajisteni, string nazevLimitu, string castka, string maturitaLimitu, Limit limit, string klienti, string userName)
		{
			XmlElement limitElement = doc.CreateElement("limit");
			root.AppendChild(limitElement);
			XmlElement nazevZjElement = doc.CreateElement("nazevZajisteni");
			nazevZjElement.InnerText = zajisteni.Nazev;
			limitElement.AppendChild(nazevZjElement);
			XmlElement idKzElement = doc.CreateElement("idKz");
			idKzElement.InnerText = zajisteni.IDKZString;
			limitElement.AppendChild(idKzElement);
			XmlElement klientElement = doc.CreateElement("klient");
			klientElement.InnerText = klienti;
			limitElement.AppendChild(klientElement);
			XmlElement poskytovatelElement = doc.CreateElement("poskytovatel");
			poskytovatelElement.InnerText = string.Join(", ", System.Linq.Enumerable.ToArray<string>(System.Linq.Enumerable.Select<Poskytovatel, string>(zajisteni.Poskytovatele, x => x.Partner.DisplayField)));
			limitElement.AppendChild(poskytovatelElement);
			XmlElement skupinaElement = doc.CreateElement("skupinaZajisteni");
			skupinaElement.InnerText = zajisteni.SkupinaZajisteni.DisplayField;
			limitElement.AppendChild(skupinaElement);
			XmlElement typElement = doc.CreateElement("typZajisteni");
			typElement.InnerText = zajisteni.TypZajisteni.DisplayField;
			limitElement.AppendChild(typElement);
			XmlElement nazevElement = doc.CreateElement("nazev");
			nazevElement.InnerText = nazevLimitu;
			limitElement.AppendChild(nazevElement);
			XmlElement castkaElement = doc.CreateElement("castkaMena");
			castkaElement.InnerText = castka;
			limitElement.AppendChild(castkaElement);
			XmlElement maturitaElement = doc.CreateElement("maturita");
			maturitaElement.InnerText = maturitaLimitu;
			limitElement.AppendChild(maturitaElement);
			XmlElement datumElement = doc.CreateElement("datum");
			// Uses today's local date with two-digit day and month and a four-digit year.
			datumElement.InnerText = DateTime.Now.ToString("dd.MM.yyyy");
			limitElement.AppendChild(datumElement);

			// Numbering runs across both question lists. For example, 3 general and 2 limit
			// questions are numbered 1. to 5.
			int i = 1;
			// The result stays true only if every answer is true; an unanswered question counts as
			// false. With no questions at all, the result is "Yes".
			bool result = true;

			List<TvrdaOtazka> thList = TvrdaOtazka.GetForZajisteni(zajisteni.Id);
			foreach (TvrdaOtazka o in thList)
			{
				GetOtazkaXml(doc, limitElement, o, i);
				i++;
				result &= o.Odpoved.GetValueOrDefault();
			}
			// Limit-specific questions are added only when a single limit is given, after the
			// general ones.
			if (limit != null)
			{
				List<OtazkaLimit> lmList = OtazkaLimit.GetForLimit(limit.IdLimit, zajisteni.Id);
				foreach (OtazkaLimit o in lmList)
				{
					GetOtazkaXml(doc, limitElement, o, i);
					i++;
					result &= o.Odpoved.GetValueOrDefault();
				}
			}
			XmlElement resultElement = doc.CreateElement("result");
			resultElement.InnerText = result ? "Yes" : "No";
			limitElement.AppendChild(resultElement);

			XmlElement usrElement = doc.CreateElement("uzivatel");
			usrElement.InnerText = userName;
			limitElement.AppendChild(usrElement);
		}

		protected static void GetOtazkaXml(XmlDocument doc, XmlElement parent, OtazkaBase o, int cnt)
		{
			XmlElement otazkaElement = doc.CreateElement("otazka");
			parent.AppendChild(otazkaElement);
			XmlElement cntElement = doc.CreateElement("bod");
			cntElement.InnerText = string.Format("{0}.", cnt);
			otazkaElement.AppendChild(cntElement);
			XmlElement txtElement = doc.CreateElement("text");
			// Encodes newlines as the "*NL*" marker, which survives the stripping in ApplyXslt and
			// is decoded in ExportLimits.
			txtElement.InnerText = o.Otazka.Replace("\n", "*NL*");
			otazkaElement.AppendChild(txtElement);
			XmlElement zdrojElement = doc.CreateElement("zdroj");
			zdrojElement.InnerText = o.Zdroj;
			otazkaElement.AppendChild(zdrojElement);
			XmlElement odpovElement = doc.CreateElement("odpovednost");
			odpovElement.InnerText = o.Odpovednost;
			otazkaElement.AppendChild(odpovElement);
			XmlElement odpElement = doc.CreateElement("odpoved");
			odpElement.InnerText = o.OdpovedText;
			otazkaElement.AppendChild(odpElement);
		}
	}
}
