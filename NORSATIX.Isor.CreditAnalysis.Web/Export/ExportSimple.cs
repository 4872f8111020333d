/*
 * Builds an HTML summary of a credit analysis folder by assembling an XML tree and transforming it
 * with the SIMPLE.xslt stylesheet. GenerateHtml loads the header, characteristic, cut-off,
 * red-flag and summary records of the folder's document. It fills a root element named simple with
 * one section for each record, adds recommendation and attachment content, and then applies the
 * base-class XSLT step. Each private helper emits one fixed element shape (head, row, c3block or
 * c4block), and these element names are what the stylesheet receives.
 */
using cz.belletix.db;
using cz.belletix.ISRCorporateBase;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Bll;
using System.Text;
using System.Xml;
using System.Web;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    public class ExportSimple : ExportBase
    {
        /// <summary>
        /// Physical path of the stylesheet, resolved once per instance in the constructor.
        /// </summary>
        protected string xsltTemplate;

        public ExportSimple()
        {
            // Needs a live request: outside one, HttpContext.Current is null and construction
            // throws.
            xsltTemplate = HttpContext.Current.Server.MapPath("~/app/CreditAnalysis/Export/xslt/SIMPLE.xslt");
        }

        /// <summary>
        /// All five records for folder.IdCAExtDoc must be non-null, because each is dereferenced
        /// directly. db is handed on only to CreateAnalysisHeader.
        /// </summary>
        public string GenerateHtml(DBLib db, isrRcbAnalysisFolder folder)
        {
            XmlDocument doc = new System.Xml.XmlDocument();
            XmlElement root = doc.CreateElement("simple");
            doc.AppendChild(root);

            Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);
            Characteristic characteristic = AnalysisBll.GetCharacteristicByDocumentId(folder.IdCAExtDoc);
            CutOff cutOff = AnalysisBll.GetCutOffByDocumentId(folder.IdCAExtDoc);
            RedFlag redflag = AnalysisBll.GetRedFlagByDocumentId(folder.IdCAExtDoc);
            Summary summary = AnalysisBll.GetSummaryByDocumentId(folder.IdCAExtDoc);

            CreateAnalysisHeader(doc, root, db, folder);
            
            // The four section elements are appended before any content, which fixes their order
            // as characteristic, cuttOff, redFlags, summary. Content added later still lands
            // inside them.
            XmlElement cChar = doc.CreateElement("characteristic");
            root.AppendChild(cChar);

            XmlElement cCutOff = doc.CreateElement("cuttOff");
            root.AppendChild(cCutOff);

            XmlElement cRedFlags = doc.CreateElement("redFlags");
            root.AppendChild(cRedFlags);

            XmlElement cSummary = doc.CreateElement("summary");           
            root.AppendChild(cSummary);

            // Each section opens with a head holding the section title and that section's overall
            // result text from the header record.
            CreateHead(doc, cChar, GetString("Characteristics_lblCharacteristic"), header.CharacteristicResultText);
            CreateHead(doc, cCutOff, GetString("CuttOff_lblCuttOff"), header.CutOffResultText);
            CreateHead(doc, cRedFlags, GetString("RedFlags_lblRedFlags"), header.RedFlagsResultText);
            CreateHead(doc, cSummary, GetString("Summary_lblSummary"), header.SummaryResultText);
                                      
            // The characteristic section gets three named blocks (client, financial indicators,
            // product). cch and t are reused for each block.
            XmlElement cch = doc.CreateElement("block");
            cChar.AppendChild(cch);
            XmlElement t = doc.CreateElement("name");
            cch.AppendChild(t);
            t.InnerText = GetString("Characteristics_lblClientCharacteristics");

            // Values that are not already strings go through the GetString extension; Pregrading
            // and Rating are passed as they are.
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblLimitGCC"), characteristic.LimitGcc.GetString(), characteristic.LimitGccStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblLimitClient"), characteristic.LimitClient.GetString(), characteristic.LimitClientStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblPregrading"), characteristic.Pregrading, characteristic.PregradingStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblRating"), characteristic.Rating, characteristic.RatingStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblBusinessHistory"), characteristic.BusinessHistory.GetString(), characteristic.BusinessHistoryStatusText);
                        
            cch = doc.CreateElement("block");
            cChar.AppendChild(cch);
            t = doc.CreateElement("name");
            cch.AppendChild(t);
            t.InnerText = GetString("Characteristics_lblFinancialIndicators");

            // The report dates have no status, so their c column is empty.
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblFinancialReportDate"), characteristic.FinancialReportDate, string.Empty);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblFinancialReportDateY"), characteristic.FinancialReportDateY, string.Empty);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblFinancialReportDateY1"), characteristic.FinancialReportDateY1, string.Empty);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblPLSOver30Y"), characteristic.PlsOver30Y.GetString(), characteristic.PlsOver30YStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblPLSOver30Actual"), characteristic.PlsOver30Actual.GetString(), characteristic.PlsOver30ActualStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblIndebtedness"), characteristic.Indebtedness.GetString(), characteristic.IndebtednessStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblLiquidityY"), characteristic.LiquidityY.GetString(), characteristic.LiquidityYStatusText);
            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblLiquidityY1"), characteristic.LiquidityY1.GetString(), characteristic.LiquidityY1StatusText);

            cch = doc.CreateElement("block");
            cChar.AppendChild(cch);
            t = doc.CreateElement("name");
            cch.AppendChild(t);
            t.InnerText = GetString("Characteristics_lblProductCharacteristics");

            CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblInvestmentLoadMaturity"), characteristic.LoanMaturity.GetString(), characteristic.LoanMaturityStatusText);
            // The collateral row appears only when LoanMaturity is greater than 5; at exactly 5 it
            // is left out.
            if (characteristic.LoanMaturity > 5)
            {
                CreateCharacteristicRow(doc, cch, GetString("Characteristics_lblCollateralWCV"), characteristic.CollateralWcv.GetString(), string.Empty);
            }

           //Cut off
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblGCCLawConsolidation"), cutOff.GccConsolidationCt, cutOff.GccConsolidation.GetString(), cutOff.GccConsolidationStatusText, cutOff.GccConsolidationNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblMemberGCCInstitution"), cutOff.GccMemberCt, cutOff.GccMember.GetString(), cutOff.GccMemberStatusText, cutOff.GccMemberNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblCRUNegativeRecord"), cutOff.CruNegativeCt, cutOff.CruNegative.GetString(), cutOff.CruNegativeStatusText, cutOff.CruNegativeNoteCt, cutOff.CruNegativeNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblTradeFinance"), cutOff.TradeFinanceCt, cutOff.TradeFinance.GetString(), cutOff.TradeFinanceStatusText, cutOff.TradeFinanceNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblClientStartup"), cutOff.ClientStartUpCt, cutOff.ClientStartUp.GetString(), cutOff.ClientStartUpStatusText, cutOff.ClientStartUpNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblFinancingRequest"), cutOff.FinancingRequestCt, cutOff.FinancingRequest.GetString(), cutOff.FinancingRequestStatusText, cutOff.FinancingRequestNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblRegionalFC"), cutOff.RegionalFc.GetString(), string.Empty, cutOff.RegionalFcStatusText, cutOff.RegionalFcNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblActivityAndFacility"), cutOff.ActivityFacility.GetString(), string.Empty, cutOff.ActivityFacilityStatusText, cutOff.ActivityFacilityNote);
            CreateC4Block(doc, cCutOff, GetString("CuttOff_lblEquipment"), cutOff.Equipment.GetString(), string.Empty, cutOff.EquipmentStatusText, cutOff.EquipmentNote);

            //Red flags
            CreateC4Block(doc, cRedFlags, GetString("RedFlags_lblChangeHQ"), redflag.ChangeHqCt, string.Empty, redflag.ChangeHqStatusText, redflag.ChangeHqNoteCt);
            CreateC4Block(doc, cRedFlags, GetString("RedFlags_lblChangePerson"), redflag.ChangePersonCt, string.Empty, redflag.ChangePersonStatusText, redflag.ChangePersonNoteCt);
            CreateC4Block(doc, cRedFlags, GetString("RedFlags_lblMoreGCCMembers"), redflag.MoreGccMembersCt, redflag.MoreGccMembers.GetString(), redflag.MoreGccMembersStatusText, redflag.MoreGccMembersNoteCt, redflag.MoreGccMembersNote);
            CreateC4Block(doc, cRedFlags, GetString("RedFlags_lblChangeManagement"), redflag.ChangeManagementCt, string.Empty, redflag.ChangeManagementStatusText, redflag.ChangeManagementNoteCt);
            CreateC4Block(doc, cRedFlags, GetString("RedFlags_lblRepaymentPrivateLoans"), redflag.RepaymentLoansCt, string.Empty, redflag.RepaymentLoansStatusText, redflag.RepaymentLoansNoteCt);
            CreateC4Block(doc, cRedFlags, GetString("RedFlags_lblCreditSales"), redflag.CreditSalesCt, string.Empty, redflag.CreditSalesStatusText, redflag.CreditSalesNoteCt);

            //Sumary
            CreateC3Block(doc, cSummary, GetString("Summary_lblTestKO"), summary.TestKo.GetString(), summary.TestKoStatusText, summary.TestKoNote);
            CreateC3Block(doc, cSummary, GetString("Summary_lblPregrading"), summary.Pregrading.GetString(), summary.PregradingStatusText, summary.PregradingNote);
            CreateC3Block(doc, cSummary, GetString("Summary_lblRating"), summary.Rating.GetString(), summary.RatingStatusText, summary.RatingNote);


            //Result
            XmlElement result = doc.CreateElement("result");
            cSummary.AppendChild(result);

            XmlElement resultText = doc.CreateElement("resultText");
            result.AppendChild(resultText);
            resultText.InnerText = GetString("Export_Result");

            resultText = doc.CreateElement("resultValue");
            result.AppendChild(resultText);
            resultText.InnerText = header.FinalResultText;
          
                     
          
            // These two are given the root and run after the four sections are filled.
            CreateRecommendation(doc,  root, header);
            CreateAttachments(doc, root, folder);

            // Turns the finished tree into the returned HTML string using the stylesheet path.
            return ApplyXslt(doc, xsltTemplate);
        }

        /// <summary>
        /// Appends a row with children a, b and c (label, value, status). A space is added to the
        /// value, so b is never empty: a null value gives " ".
        /// </summary>
        private void CreateCharacteristicRow(XmlDocument doc, XmlElement parent, string a, string b, string c)
        {
            XmlElement row = doc.CreateElement("row");
            parent.AppendChild(row);

            XmlElement col = doc.CreateElement("a");
            row.AppendChild(col);
            col.InnerText = a;

            col = doc.CreateElement("b");
            row.AppendChild(col);
            col.InnerText = b + " ";

            col = doc.CreateElement("c");
            row.AppendChild(col);
            col.InnerText = c;

        }

        /// <summary>
        /// Emits a c4block that holds one c4row with a, b, c and d, then one c4text/text pair for
        /// each extra string, in argument order. With no extra strings, params passes an empty
        /// array and the block holds only the row.
        /// </summary>
        private void CreateC4Block(XmlDocument doc, XmlElement parent, string a, string b, string c, string d, params string[] texts)
        {
            XmlElement c4block = doc.CreateElement("c4block");
            parent.AppendChild(c4block);

            XmlElement c4 = doc.CreateElement("c4row");
            c4block.AppendChild(c4);

            XmlElement c1 = doc.CreateElement("a");
            c4.AppendChild(c1);
            c1.InnerText = a;

            c1 = doc.CreateElement("b");
            c4.AppendChild(c1);
            // The trailing space keeps b non-empty even for a null or empty value.
            c1.InnerText = b + " ";

            c1 = doc.CreateElement("c");
            c4.AppendChild(c1);
            c1.InnerText = c;

            c1 = doc.CreateElement("d");
            c4.AppendChild(c1);
            c1.InnerText = d;

            foreach (string t in texts)
            {
                XmlElement text = doc.CreateElement("c4text");
                c4block.AppendChild(text);

                c1 = doc.CreateElement("text");
                text.AppendChild(c1);
                c1.InnerText = t;
            }
        }

        /// <summary>
        /// Same layout as CreateC4Block, with three columns and c3-prefixed element names.
        /// </summary>
        private void CreateC3Block(XmlDocument doc, XmlElement parent, string a, string b, string c, params string[] texts)
        {
            XmlElement c3block = doc.CreateElement("c3block");
            parent.AppendChild(c3block);

            XmlElement c3 = doc.CreateElement("c3row");
            c3block.AppendChild(c3);

            XmlElement c1 = doc.CreateElement("a");
            c3.AppendChild(c1);
            c1.InnerText = a;

            c1 = doc.CreateElement("b");
            c3.AppendChild(c1);
            c1.InnerText = b + " ";

            c1 = doc.CreateElement("c");
            c3.AppendChild(c1);
            c1.InnerText = c;

            // Each note becomes its own c3text wrapper, so the number of notes decides how many
            // c3text children follow the row.
            foreach (string t in texts)
            {
                XmlElement text = doc.CreateElement("c3text");
                c3block.AppendChild(text);

                c1 = doc.CreateElement("text");
                text.AppendChild(c1);
                c1.InnerText = t;
            }
        }

        /// <summary>
        /// Appends a head with title and result children under the section element, in that order.
        /// </summary>
        private void CreateHead(XmlDocument doc, XmlElement parent, string title, string result)
        {
            XmlElement head = doc.CreateElement("head");
            parent.AppendChild(head);

            XmlElement elem = doc.CreateElement("title");
            head.AppendChild(elem);
            elem.InnerText = title;

            elem = doc.CreateElement("result");
            head.AppendChild(elem);
            elem.InnerText = result;
        }
    }
}
