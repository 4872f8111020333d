/*
 * Gives derived export classes helpers that build sections of an XML document and then turn it
 * into text with an XSLT template. Each Create method appends one child element to the given
 * parent. Inside it, localized label elements (named "title" or ending in "Text") sit beside data
 * values taken from the folder, its partner, its attachment table or a header. Once the sections
 * are built, ApplyXslt serializes the whole document and transforms it with a template file,
 * returning the transform's text output.
 */
using cz.belletix.db;
using cz.belletix.ISRCorporateBase;
using NORSATIX.Isor.CreditAnalysis.DAL;
using System.Data;
using System.IO;
using System.Web;
using System.Xml;
using System.Xml.Xsl;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    public class ExportBase
    {
        /// <summary>
        /// Labels are looked up by key in the application's localization, so the XML already
        /// carries translated texts for the template.
        /// </summary>
        protected string GetString(string key)
        {
            return Controls.Common.Localization.GetLocalizedString(key);
        }

        /// <summary>
        /// The XSLT file at templateFilePath is loaded and compiled on every call. The input is
        /// reread from doc.OuterXml, so the whole current document is transformed, not only the
        /// parent passed to the Create methods. No argument list is given to the template.
        /// </summary>
        protected string ApplyXslt(XmlDocument doc, string templateFilePath)
        {
            XslCompiledTransform myXslTransform = new XslCompiledTransform();
            myXslTransform.Load(templateFilePath);

            StringWriter wr = new StringWriter();

            var reader = XmlReader.Create(new StringReader(doc.OuterXml));
            myXslTransform.Transform(reader, null, wr);

            return wr.ToString();
        }

        /// <summary>
        /// Appends an "analysis" element with five localized labels, followed by the partner name,
        /// folder name, code and process. The partner is loaded from db by the folder's IdPartner.
        /// </summary>
        protected void CreateAnalysisHeader(XmlDocument doc, XmlElement parent, DBLib db, isrRcbAnalysisFolder folder)
        {
            XmlElement analysis = doc.CreateElement("analysis");
            parent.AppendChild(analysis);

            XmlElement element = doc.CreateElement("title");
            analysis.AppendChild(element);
            element.InnerText = GetString("Export_Title");

            element = doc.CreateElement("nameText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Export_Name");

            element = doc.CreateElement("codeText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Export_Code");

            element = doc.CreateElement("partnerText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Export_Partner");

            element = doc.CreateElement("processText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Export_Process");

            var partner = new isrPartner(db, folder.IdPartner);
            if (partner != null)
            {
                element = doc.CreateElement("partner");
                analysis.AppendChild(element);
                element.InnerText = partner.Name;
            }

            element = doc.CreateElement("name");
            analysis.AppendChild(element);
            element.InnerText = folder.Name;

            element = doc.CreateElement("code");
            analysis.AppendChild(element);
            element.InnerText = folder.Code;

            element = doc.CreateElement("process");
            analysis.AppendChild(element);
            // The stored value "STANDART" is written as "STANDARD"; any other value, for example
            // "SIMPLE", is copied unchanged.
            if (folder.AnalysisProcess == "STANDART")
                element.InnerText = "STANDARD";
            else
                element.InnerText = folder.AnalysisProcess;
        }

        /// <summary>
        /// Appends an "attachments" element with localized column labels and one "attachment" child
        /// per row of the folder's analysis documents. Each child holds name, size, insertedBy and
        /// inserted.
        /// </summary>
        protected void CreateAttachments(XmlDocument doc, XmlElement parent, isrRcbAnalysisFolder folder)
        {
            DataTable attachments = folder.GetAnalysisDocuments();
            // With no rows the whole section is left out rather than written empty, so the
            // template finds no attachments element at all.
            if (attachments.Rows.Count == 0)
                return;

            XmlElement analysis = doc.CreateElement("attachments");
            parent.AppendChild(analysis);

            XmlElement element = doc.CreateElement("title");
            analysis.AppendChild(element);
            element.InnerText = GetString("Attachments_Title");

            element = doc.CreateElement("fileNameText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Attachments_USDoc_FileName");

            element = doc.CreateElement("sizeText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Attachments_USDoc_FileSize");

            element = doc.CreateElement("insertedByText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Attachments_InsertBy");

            element = doc.CreateElement("insertedText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Attachments_InsertAt");

            element = doc.CreateElement("finalText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Attachments_Final");

            foreach (DataRow row in attachments.Rows)
            {
                XmlElement attachment = doc.CreateElement("attachment");
                analysis.AppendChild(attachment);

                element = doc.CreateElement("name");
                attachment.AppendChild(element);
                // Column values go through ToString, so a database null (DBNull) becomes an empty
                // string instead of throwing.
                element.InnerText = row["FILENAME"].ToString();

                element = doc.CreateElement("size");
                attachment.AppendChild(element);
                element.InnerText = row["FILESIZE"].ToString();

                element = doc.CreateElement("insertedBy");
                attachment.AppendChild(element);
                element.InnerText = row["CREATEDBY"].ToString();

                element = doc.CreateElement("inserted");
                attachment.AppendChild(element);
                element.InnerText = row["CREATEDAT"].ToString();
            }
        }

        /// <summary>
        /// Appends a "recommendation" element holding the header's Recommendations text and its
        /// localized label. The header comes from the caller, not from the folder.
        /// </summary>
        protected void CreateRecommendation(XmlDocument doc, XmlElement parent, Header header)
        {
            XmlElement analysis = doc.CreateElement("recommendation");
            parent.AppendChild(analysis);

            XmlElement element = doc.CreateElement("recommendationValue");
            analysis.AppendChild(element);
            element.InnerText = header.Recommendations;

            element = doc.CreateElement("recommendationText");
            analysis.AppendChild(element);
            element.InnerText = GetString("Recommendation_lblRecommendation");
        }
    }
}
