/*
 * Builds a credit-analysis Word document in memory for one analysis folder and returns it as a
 * byte array. GenerateDOCX creates an instance and runs GenerateDOCXInternal. That method loads
 * the folder, writes a page header through CreateHeader, and then branches on the folder's
 * process: ExportSimple for "SIMPLE" and ExportStandard for anything else. ExportSimple writes
 * fixed sections of result tables. ExportStandard writes questionnaires through
 * ExportQuestionnaire and chart grids through ExportChart. Almost every insert appends to the end
 * of the document, so the order of calls is the order of the output, and labels come from
 * localized resources through GetString.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing.Imaging;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.Dotazniky.DAL;
using NORSATIX.Isor.CreditAnalysis.DAL;
using cz.belletix.db;

using Novacode;
using System.Data;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    /// <summary>
    /// Holds no state besides QN_TYPES, and each export runs on a fresh instance created by
    /// GenerateDOCX.
    /// </summary>
    public class ExportDocx
    {
        /// <summary>
        /// Questionnaire codes in export order. ExportStandard walks them in this sequence, and
        /// ExportChart maps a chart index 0–7 to a code by its position here to print a title when
        /// there is no data. The note switch in ExportQuestionnaire has a case for each of these
        /// eight codes.
        /// </summary>
        public string[] QN_TYPES = { "CABranch", "CAProprietaryStructure", "CAManagement", "CACustomers", "CASuppliers",
                                       "CAFinInstitutions", "CAFinSituationActual", "CAFinSituationFuture" };

        /// <summary>
        /// Prepare binary buffer for CreditAnalysis.DOCX file.
        /// </summary>
        public static byte[] GenerateDOCX(long IdFolder, string prm)
        {
            // prm is passed through unchanged and only the standard process uses it. Null or empty
            // means the full export, and any other value is a single questionnaire code.
            ExportDocx ge = new ExportDocx();
            return ge.GenerateDOCXInternal(IdFolder, prm);
        }

        protected byte[] GenerateDOCXInternal(long IdFolder, string prm)
        {
            // Both the main and the workflow connection are needed to load the folder by IdFolder,
            // and the main connection is also reused by CreateHeader for the partner lookup.
            DBLib db = cz.belletix.isor.Frame.Db.GetConnectionDB();
            DBLib dbWf = cz.belletix.isor.Frame.Db.GetConnectionWF();
            cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder = new cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder(db, dbWf, IdFolder);

            using (MemoryStream mem = new MemoryStream())
            {
                using (DocX docx = DocX.Create(mem))
                {
                    CreateHeader(docx, folder, db);

                    // The comparison is case-sensitive, so only the exact value "SIMPLE" selects
                    // the short layout. Every other process value, such as the one the header
                    // shows as STANDARD, goes to ExportStandard.
                    if (folder.AnalysisProcess == "SIMPLE")
                    {
                        ExportSimple(docx, folder);
                    }
                    else
                    {
                        ExportStandard(docx, folder, prm);
                    }

                    // Save writes the package into mem. It runs inside the using block, before
                    // ToArray reads the bytes.
                    docx.Save();
                }
                // ToArray is called after the DocX block has ended, and MemoryStream.ToArray still
                // returns the full contents even once the stream has been closed.
                return mem.ToArray();
            }
        }

        /// <summary>
        /// Create page header.
        /// </summary>
        protected void CreateHeader(DocX docx, cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder, DBLib db)
        {
            // AddHeaders creates the header parts, and the table built below is placed into the
            // odd header.
            docx.AddHeaders();
            Novacode.Header header = docx.Headers.odd;

            // The table has three rows by four columns. Row 0 holds the bold title in its first
            // cell, and rows 1 and 2 hold two label/value pairs each, with the labels in columns 0
            // and 2 made bold further down.
            Table table = docx.AddTable(3, 4);
            table.Design = TableDesign.TableNormal;
            table.AppendTextBold(0, 0, GetString("Export_Title"));

            // The partner name starts empty and takes the Name of the partner loaded by
            // folder.IdPartner over the main connection.
            var partner = string.Empty;
            var partnerO = new cz.belletix.ISRCorporateBase.isrPartner(db, folder.IdPartner);
            if (partnerO != null)
                partner = partnerO.Name;

            table.AppendTextForRow(1, 0, GetString("Export_Name"), folder.Name, GetString("Export_Code"), folder.Code);
            // The stored process value is shown with "STANDART" replaced by "STANDARD". For
            // example, a value of STANDART prints as STANDARD, while SIMPLE prints unchanged.
            table.AppendTextForRow(2, 0, GetString("Export_Partner"), partner, GetString("Export_Process"), folder.AnalysisProcess.Replace("STANDART", "STANDARD"));

            table.SetBold(1,0);
            table.SetBold(1,2);
            table.SetBold(2,0);
            table.SetBold(2,2);

            header.InsertTable(table);
        }

        /// <summary>
        /// Export data for process PRE-SME.
        /// </summary>
        protected void ExportSimple(DocX docx, cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder)
        {
            // All five records are loaded up front by the folder's IdCAExtDoc. The header supplies
            // the section result texts and the recommendations, and the other four fill the
            // section tables.
            NORSATIX.Isor.CreditAnalysis.DAL.Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);
            Characteristic characteristic = AnalysisBll.GetCharacteristicByDocumentId(folder.IdCAExtDoc);
            CutOff cutOff = AnalysisBll.GetCutOffByDocumentId(folder.IdCAExtDoc);
            RedFlag redFlag = AnalysisBll.GetRedFlagByDocumentId(folder.IdCAExtDoc);
            Summary summary = AnalysisBll.GetSummaryByDocumentId(folder.IdCAExtDoc);

            // The empty paragraph leaves a blank line before the heading table, which
            // docx.InsertTable then appends at the end of the body.
            Paragraph paragraph = docx.InsertParagraph();

            // Each section starts with this one-row heading pattern: a bold 14 pt title on the
            // left and the section result text right-aligned. AutoFit.Window sizes the table to
            // the page width.
            Table table = docx.AddTable(1, 2);
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.Window;
            table.Rows[0].Cells[0].Paragraphs[0].Append(GetString("Characteristics_lblCharacteristic")).Bold().FontSize(14);
            table.AppendText(0, 1, header.CharacteristicResultText);
            table.SetAlignment(0, 1, Alignment.right);

            docx.InsertTable(table);


            // A table from AddTable is not yet placed in the document. InsertTableAfterSelf puts
            // it directly after the empty paragraph just appended, which is at that moment the end
            // of the document.
            paragraph = docx.InsertParagraph();

            // The table has six rows by three columns. Row 0 is the group title, and rows 1–5 each
            // hold a label, a formatted value and a status text.
            table = docx.AddTable(6, 3);
            table.Design = TableDesign.TableGrid;
            table.AppendTextBold(0, 0, GetString("Characteristics_lblClientCharacteristics"));
            table.AppendTextForRow(1, 0, GetString("Characteristics_lblLimitGCC"), characteristic.LimitGcc.GetString(), characteristic.LimitGccStatusText);
            table.AppendTextForRow(2, 0, GetString("Characteristics_lblLimitClient"), characteristic.LimitClient.GetString(), characteristic.LimitClientStatusText);
            table.AppendTextForRow(3, 0, GetString("Characteristics_lblPregrading"), characteristic.Pregrading, characteristic.PregradingStatusText);
            table.AppendTextForRow(4, 0, GetString("Characteristics_lblRating"), characteristic.Rating, characteristic.RatingStatusText);
            table.AppendTextForRow(5, 0, GetString("Characteristics_lblBusinessHistory"), characteristic.BusinessHistory.GetString(), characteristic.BusinessHistoryStatusText);
            // formatovani
            table.SetAlignment(1, 1, Alignment.right);
            // Values in column 1 are right-aligned row by row, while the title row 0 keeps its
            // default alignment.
            table.SetAlignment(2, 1, Alignment.right);
            table.SetAlignment(3, 1, Alignment.right);
            table.SetAlignment(4, 1, Alignment.right);
            table.SetAlignment(5, 1, Alignment.right);
            // Widths are set only on the cells of row 0: 500 for the label column and 180 for the
            // value column.
            table.Rows[0].Cells[0].Width = 500.0;
            table.Rows[0].Cells[1].Width = 180.0;
            paragraph.InsertTableAfterSelf(table);


            paragraph = docx.InsertParagraph();

            // Rows 1–3 carry the report dates with no status text, so their third cell stays
            // empty. Rows 4–8 carry values with status texts.
            table = docx.AddTable(9, 3);
            table.Design = TableDesign.TableGrid;
            table.AppendTextBold(0, 0, GetString("Characteristics_lblFinancialIndicators"));
            table.AppendTextForRow(1, 0, GetString("Characteristics_lblFinancialReportDate"), characteristic.FinancialReportDate);
            table.AppendTextForRow(2, 0, GetString("Characteristics_lblFinancialReportDateY"), characteristic.FinancialReportDateY);
            table.AppendTextForRow(3, 0, GetString("Characteristics_lblFinancialReportDateY1"), characteristic.FinancialReportDateY1);
            table.AppendTextForRow(4, 0, GetString("Characteristics_lblPLSOver30Y"), characteristic.PlsOver30Y.GetString(), characteristic.PlsOver30YStatusText);
            table.AppendTextForRow(5, 0, GetString("Characteristics_lblPLSOver30Actual"), characteristic.PlsOver30Actual.GetString(), characteristic.PlsOver30ActualStatusText);
            table.AppendTextForRow(6, 0, GetString("Characteristics_lblIndebtedness"), characteristic.Indebtedness.GetString(), characteristic.IndebtednessStatusText);
            table.AppendTextForRow(7, 0, GetString("Characteristics_lblLiquidityY"), characteristic.LiquidityY.GetString(), characteristic.LiquidityYStatusText);
            table.AppendTextForRow(8, 0, GetString("Characteristics_lblLiquidityY1"), characteristic.LiquidityY1.GetString(), characteristic.LiquidityY1StatusText);

            // formatovani
            table.SetAlignment(1, 1, Alignment.right);
            // Rows 1–8 of the value column are right-aligned, with the same row 0 widths as the
            // client characteristics table above.
            table.SetAlignment(2, 1, Alignment.right);
            table.SetAlignment(3, 1, Alignment.right);
            table.SetAlignment(4, 1, Alignment.right);
            table.SetAlignment(5, 1, Alignment.right);
            table.SetAlignment(6, 1, Alignment.right);
            table.SetAlignment(7, 1, Alignment.right);
            table.SetAlignment(8, 1, Alignment.right);
            table.Rows[0].Cells[0].Width = 500.0;
            table.Rows[0].Cells[1].Width = 180.0;
            paragraph.InsertTableAfterSelf(table);


            paragraph = docx.InsertParagraph();

            // The collateral row passes only a label and a value, so its status cell stays empty,
            // unlike the loan maturity row.
            table = docx.AddTable(3, 3);
            table.Design = TableDesign.TableGrid;
            table.AppendTextBold(0, 0, GetString("Characteristics_lblProductCharacteristics"));
            table.AppendTextForRow(1, 0, GetString("Characteristics_lblInvestmentLoadMaturity"), characteristic.LoanMaturity.GetString(), characteristic.LoanMaturityStatusText);
            table.AppendTextForRow(2, 0, GetString("Characteristics_lblCollateralWCV"), characteristic.CollateralWcv.GetString());

            // formatovani
            table.SetAlignment(1, 1, Alignment.right);
            table.SetAlignment(2, 1, Alignment.right);
            table.Rows[0].Cells[0].Width = 500.0;
            table.Rows[0].Cells[1].Width = 180.0;
            paragraph.InsertTableAfterSelf(table);

            // An empty paragraph followed by a page break starts the cut-off section on a new
            // page. The same pair is used before each later section.
            paragraph = docx.InsertParagraph();
            paragraph.InsertPageBreakAfterSelf();

            table = docx.AddTable(1, 2);
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.Window;
            table.Rows[0].Cells[0].Paragraphs[0].Append(GetString("CuttOff_lblCuttOff")).Bold().FontSize(14);
            table.AppendText(0, 1, header.CutOffResultText);
            table.SetAlignment(0, 1, Alignment.right);
            docx.InsertTable(table);

            paragraph = docx.InsertParagraph();

            // Each cut-off item is a 2×4 grid. Row 0 holds the label, the Ct text, the formatted
            // value and the status text, and row 1 is merged across columns 0–3 so the note spans
            // the full width.
            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblGCCLawConsolidation"),
                cutOff.GccConsolidationCt, cutOff.GccConsolidation.GetString(), cutOff.GccConsolidationStatusText);
            table.AppendTextForRow(1, 0, cutOff.GccConsolidationNote);
            // Only the first cut-off table sets the label cell width, to 550.
            table.Rows[0].Cells[0].Width = 550.0;
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblMemberGCCInstitution"),
                cutOff.GccMemberCt, cutOff.GccMember.GetString(), cutOff.GccMemberStatusText);
            table.AppendTextForRow(1, 0, cutOff.GccMemberNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            // The CRU item has three rows, with two merged note rows: the first for
            // CruNegativeNoteCt and the second for CruNegativeNote.
            table = docx.AddTable(3, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.MergeCells(2, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblCRUNegativeRecord"),
                cutOff.CruNegativeCt, cutOff.CruNegative.GetString(), cutOff.CruNegativeStatusText);
            table.AppendTextForRow(1, 0, cutOff.CruNegativeNoteCt);
            table.AppendTextForRow(2, 0, cutOff.CruNegativeNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblTradeFinance"),
                cutOff.TradeFinanceCt, cutOff.TradeFinance.GetString(), cutOff.TradeFinanceStatusText);
            table.AppendTextForRow(1, 0, cutOff.TradeFinanceNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblClientStartup"),
                cutOff.ClientStartUpCt, cutOff.ClientStartUp.GetString(), cutOff.ClientStartUpStatusText);
            table.AppendTextForRow(1, 0, cutOff.ClientStartUpNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblFinancingRequest"),
                cutOff.FinancingRequestCt, cutOff.FinancingRequest.GetString(), cutOff.FinancingRequestStatusText);
            table.AppendTextForRow(1, 0, cutOff.FinancingRequestNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            // For regional FC, activity/facility and equipment, the formatted value goes in the
            // second cell and the third cell is left empty, since these items pass no Ct text.
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblRegionalFC"),
                cutOff.RegionalFc.GetString(), string.Empty, cutOff.RegionalFcStatusText);
            table.AppendTextForRow(1, 0, cutOff.RegionalFcNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblActivityAndFacility"),
                cutOff.ActivityFacility.GetString(), string.Empty, cutOff.ActivityFacilityStatusText);
            table.AppendTextForRow(1, 0, cutOff.ActivityFacilityNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("CuttOff_lblEquipment"),
                cutOff.Equipment.GetString(), string.Empty, cutOff.EquipmentStatusText);
            table.AppendTextForRow(1, 0, cutOff.EquipmentNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            paragraph = docx.InsertParagraph();
            paragraph.InsertPageBreakAfterSelf();

            table = docx.AddTable(1, 2);
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.Window;
            table.Rows[0].Cells[0].Paragraphs[0].Append(GetString("RedFlags_lblRedFlags")).Bold().FontSize(14);
            table.AppendText(0, 1, header.RedFlagsResultText);
            table.SetAlignment(0, 1, Alignment.right);
            docx.InsertTable(table);

            paragraph = docx.InsertParagraph();

            // Red-flag items follow the cut-off layout but leave the third cell empty and put the
            // NoteCt text in the merged row. Only MoreGccMembers fills the third cell and adds a
            // second note row.
            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("RedFlags_lblChangeHQ"),
                redFlag.ChangeHqCt, string.Empty, redFlag.ChangeHqStatusText);
            table.AppendTextForRow(1, 0, redFlag.ChangeHqNoteCt);
            // As in the cut-off section, only the first table sets the label width, again to 550.
            table.Rows[0].Cells[0].Width = 550.0;
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("RedFlags_lblChangePerson"),
                redFlag.ChangePersonCt, string.Empty, redFlag.ChangePersonStatusText);
            table.AppendTextForRow(1, 0, redFlag.ChangePersonNoteCt);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(3, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.MergeCells(2, 0, 3);
            table.AppendTextForRow(0, 0, GetString("RedFlags_lblMoreGCCMembers"),
                redFlag.MoreGccMembersCt, redFlag.MoreGccMembers.GetString(), redFlag.MoreGccMembersStatusText);
            table.AppendTextForRow(1, 0, redFlag.MoreGccMembersNoteCt);
            table.AppendTextForRow(2, 0, redFlag.MoreGccMembersNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("RedFlags_lblChangeManagement"),
                redFlag.ChangeManagementCt, string.Empty, redFlag.ChangeManagementStatusText);
            table.AppendTextForRow(1, 0, redFlag.ChangeManagementNoteCt);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("RedFlags_lblRepaymentPrivateLoans"),
                redFlag.RepaymentLoansCt, string.Empty, redFlag.RepaymentLoansStatusText);
            table.AppendTextForRow(1, 0, redFlag.RepaymentLoansNoteCt);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 4);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 3);
            table.AppendTextForRow(0, 0, GetString("RedFlags_lblCreditSales"),
                redFlag.CreditSalesCt, string.Empty, redFlag.CreditSalesStatusText);
            table.AppendTextForRow(1, 0, redFlag.CreditSalesNoteCt);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            paragraph = docx.InsertParagraph();
            paragraph.InsertPageBreakAfterSelf();

            table = docx.AddTable(1, 2);
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.Window;
            table.Rows[0].Cells[0].Paragraphs[0].Append(GetString("Summary_lblSummary")).Bold().FontSize(14);
            table.AppendText(0, 1, header.SummaryResultText);
            table.SetAlignment(0, 1, Alignment.right);
            docx.InsertTable(table);


            paragraph = docx.InsertParagraph();

            // Summary items use 2×3 grids, with label, formatted value and status in row 0 and the
            // note merged across columns 0–2 in row 1. The first table widens the label cell to
            // 700.
            table = docx.AddTable(2, 3);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 2);
            table.AppendTextForRow(0, 0, GetString("Summary_lblTestKO"),
                summary.TestKo.GetString(), summary.TestKoStatusText);
            table.AppendTextForRow(1, 0, summary.TestKoNote);
            table.Rows[0].Cells[0].Width = 700.0;
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 3);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 2);
            table.AppendTextForRow(0, 0, GetString("Summary_lblPregrading"),
                summary.Pregrading.GetString(), summary.PregradingStatusText);
            table.AppendTextForRow(1, 0, summary.PregradingNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            table = docx.AddTable(2, 3);
            table.Design = TableDesign.TableGrid;
            table.MergeCells(1, 0, 2);
            table.AppendTextForRow(0, 0, GetString("Summary_lblRating"),
                summary.Rating.GetString(), summary.RatingStatusText);
            table.AppendTextForRow(1, 0, summary.RatingNote);
            table.SetBold(0, 0);
            docx.InsertTable(table);

            paragraph = docx.InsertParagraph();

            // The final result uses the same heading pattern at 12 pt and is inserted directly
            // after the blank paragraph above.
            table = docx.AddTable(1, 2);
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.Window;
            table.Rows[0].Cells[0].Paragraphs[0].Append(GetString("Export_Result")).Bold().FontSize(12);
            table.AppendText(0, 1, header.FinalResultText);
            table.SetAlignment(0, 1, Alignment.right);

            paragraph.InsertTableAfterSelf(table);

            bool hasAttachement = false;
            bool hasRecommendation = false;
            // The attachment section is written only when the folder's document query returns at
            // least one row.
            DataTable tableData = folder.GetAnalysisDocuments();
            if (tableData.Rows.Count > 0)
            {
                hasAttachement = true;
            }

            if (hasAttachement)
            {
                // Attachments start on a new page. The title is a bold 14 pt paragraph, and the
                // table follows an empty paragraph.
                paragraph = docx.InsertParagraph();
                paragraph.InsertPageBreakAfterSelf();

                paragraph = docx.InsertParagraph(GetString("Attachments_Title")).Bold().FontSize(14);

                paragraph = docx.InsertParagraph();

                // There is one title row plus one row per document. For example, three documents
                // give a 4×5 table with data in rows 1–3.
                table = docx.AddTable(tableData.Rows.Count + 1, 5);
                table.Design = TableDesign.TableGrid;
                table.AutoFit = AutoFit.Window;
                table.AppendTextBold(0, 0, GetString("Attachments_USDoc_FileName"));
                table.AppendTextBold(0, 1, GetString("Attachments_USDoc_FileSize"));
                table.AppendTextBold(0, 2, GetString("Attachments_InsertBy"));
                table.AppendTextBold(0, 3, GetString("Attachments_InsertAt"));
                table.AppendTextBold(0, 4, GetString("Attachments_Final"));

                for (int ele = 0; ele < tableData.Rows.Count; ele++)
                {
                    DataRow row = tableData.Rows[ele];
                    // Each cell takes the column value's ToString text, and the last column is
                    // always written empty.
                    table.AppendTextForRow(ele+1, 0, row["FILENAME"].ToString(),
                        row["FILESIZE"].ToString(), row["CREATEDBY"].ToString(), row["CREATEDAT"].ToString(), string.Empty);
                }

                paragraph.InsertTableAfterSelf(table);
            }

            // Recommendations are printed on a new page only when the header's text is non-empty.
            // Otherwise nothing of this section appears.
            if (!string.IsNullOrEmpty(header.Recommendations))
            {
                hasRecommendation = true;
            }

            if (hasRecommendation)
            {
                paragraph = docx.InsertParagraph();
                paragraph.InsertPageBreakAfterSelf();

                paragraph = docx.InsertParagraph(GetString("Recommendation_lblRecommendation")).Bold().FontSize(13);

                paragraph = docx.InsertParagraph();
                // The whole recommendation text is appended to a single paragraph.
                paragraph.Append(header.Recommendations);
            }
        }

        /// <summary>
        /// Export data for process Standard.
        /// </summary>
        protected void ExportStandard(DocX docx, cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder, string qnOnly)
        {
            // Null or empty qnOnly means the full report. Any other value is treated as a
            // questionnaire code and exported alone, without attachments, recommendations or
            // charts.
            if (string.IsNullOrEmpty(qnOnly))
            {
                // Each questionnaire is followed by a page break, so the next one starts on a new
                // page, as does the attachment title after the last one.
                foreach (string kn in QN_TYPES)
                {
                    ExportQuestionnaire(docx, folder, kn);
                    Paragraph paragraph = docx.InsertParagraph();
                    paragraph.InsertPageBreakAfterSelf();
                }

                // PRILOHY
                bool hasAttachement = false;
                bool hasRecommendation = false;
                // The header is loaded here only for its Recommendations text.
                NORSATIX.Isor.CreditAnalysis.DAL.Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);

                Paragraph paragraphS;

                DataTable tableData = folder.GetAnalysisDocuments();
                if (tableData.Rows.Count > 0)
                {
                    hasAttachement = true;
                }

                if (hasAttachement)
                {
                    // No page break is added before the attachment title because the questionnaire
                    // loop has already ended with one.
                    paragraphS = docx.InsertParagraph(GetString("Attachments_Title")).Bold().FontSize(14);

                    paragraphS = docx.InsertParagraph();

                    // Same layout as the attachment table in ExportSimple: a title row plus one
                    // row per document, with the last column left empty.
                    Table table = docx.AddTable(tableData.Rows.Count + 1, 5);
                    table.Design = TableDesign.TableGrid;
                    table.AutoFit = AutoFit.Window;
                    table.AppendTextBold(0, 0, GetString("Attachments_USDoc_FileName"));
                    table.AppendTextBold(0, 1, GetString("Attachments_USDoc_FileSize"));
                    table.AppendTextBold(0, 2, GetString("Attachments_InsertBy"));
                    table.AppendTextBold(0, 3, GetString("Attachments_InsertAt"));
                    table.AppendTextBold(0, 4, GetString("Attachments_Final"));
                    for (int ele = 0; ele < tableData.Rows.Count; ele++)
                    {
                        DataRow row = tableData.Rows[ele];
                        table.AppendTextForRow(ele + 1, 0, row["FILENAME"].ToString(),
                            row["FILESIZE"].ToString(), row["CREATEDBY"].ToString(), row["CREATEDAT"].ToString(), string.Empty);
                    }

                    paragraphS.InsertTableAfterSelf(table);
                }

                if (!string.IsNullOrEmpty(header.Recommendations))
                {
                    hasRecommendation = true;
                }

                if (hasRecommendation)
                {
                    // A page break separates recommendations from attachments only when
                    // attachments were printed. Otherwise the loop's last break has already
                    // started a new page.
                    if (hasAttachement)
                    {
                        paragraphS = docx.InsertParagraph();
                        paragraphS.InsertPageBreakAfterSelf();
                    }

                    paragraphS = docx.InsertParagraph(GetString("Recommendation_lblRecommendation")).Bold().FontSize(13);
                    paragraphS = docx.InsertParagraph();
                    paragraphS.Append(header.Recommendations);

                    // STRANKA navic
                    paragraphS = docx.InsertParagraph();
                    // Recommendations end with a page break, so the chart grid below starts on its
                    // own page.
                    paragraphS.InsertPageBreakAfterSelf();
                }

                // TABULKA GRAFICKE ZOBRAZENI
                Table table2 = docx.AddTable(2, 2);
                // Charts are laid out four per page in a 2×2 grid. The chart index equals row × 2
                // + column on the first page and that plus 4 on the second, covering indexes 0–7.
                table2.Design = TableDesign.TableNormal;
                table2.AutoFit = AutoFit.Window;
                ExportChart(docx, table2, 0, 0, 0, folder);
                ExportChart(docx, table2, 0, 1, 1, folder);
                ExportChart(docx, table2, 1, 0, 2, folder);
                ExportChart(docx, table2, 1, 1, 3, folder);
                // The grid is inserted only after all four cells are filled, because ExportChart
                // writes into the table before it is placed in the document.
                docx.InsertTable(table2);

                // druha stranka
                paragraphS = docx.InsertParagraph();
                // A page break comes before the second grid, which holds charts 4–7.
                paragraphS.InsertPageBreakAfterSelf();

                table2 = docx.AddTable(2, 2);
                table2.Design = TableDesign.TableNormal;
                table2.AutoFit = AutoFit.Window;
                ExportChart(docx, table2, 0, 0, 4, folder);
                ExportChart(docx, table2, 0, 1, 5, folder);
                ExportChart(docx, table2, 1, 0, 6, folder);
                ExportChart(docx, table2, 1, 1, 7, folder);
                docx.InsertTable(table2);
            }
            else
            {
                ExportQuestionnaire(docx, folder, qnOnly);
            }
        }

        /// <summary>
        /// Chart export.
        /// </summary>
        protected void ExportChart(DocX docx, Table table, int row, int col, int index, cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder)
        {
            // The index selects the validation code from Validation.QN_TYPES and, in the no-data
            // branch, the title code from this class's QN_TYPES. The chart is drawn only when the
            // questionnaire passes IsValidQuestionnaire with true as the third argument.
            if (Validation.IsValidQuestionnaire(folder.IdCAExtDoc, Validation.QN_TYPES[index], true))
            {
                using (MemoryStream mem = new MemoryStream())
                {
                    // The chart image is encoded as JPEG into the stream. The stream is then
                    // rewound to position 0 so that AddImage reads it from the start rather than
                    // from the end of what was just written.
                    System.Drawing.Image img = Charts.GenerateChart(folder.IdCAExtDoc, index);
                    img.Save(mem, ImageFormat.Jpeg);
                    mem.Position = 0;
                    Novacode.Image image = docx.AddImage(mem);
                    Picture pict = image.CreatePicture();
                    // The picture is scaled down by 1.2 in both dimensions, with the result
                    // truncated to int. For example, 600×450 becomes 500×375.
                    pict.Width = (int)(pict.Width / 1.2f);
                    pict.Height = (int)(pict.Height / 1.2f);
                    // A line break precedes the picture within the cell's first paragraph.
                    table.Rows[row].Cells[col].Paragraphs[0].AppendLine("");
                    table.Rows[row].Cells[col].Paragraphs[0].AppendPicture(pict);
                }
            }
            else
            {
                // Without valid data, the cell shows the questionnaire title, an empty line and
                // the no-data message. The title is empty when no template matches the code.
                table.Rows[row].Cells[col].Paragraphs[0].AppendLine(GetQuestionnaireName(QN_TYPES[index]));
                table.Rows[row].Cells[col].Paragraphs[0].AppendLine();
                table.Rows[row].Cells[col].Paragraphs[0].AppendLine(GetString("Charts_lblNoData"));
            }
            // Both branches set the cell width to 300 and center the cell, so filled and empty
            // cells line up in the grid.
            table.Rows[row].Cells[col].Width = 300.0;
            table.SetAlignment(row, col, Alignment.center);
        }

        /// <summary>
        /// Question naire get name.
        /// </summary>
        protected string GetQuestionnaireName(string type)
        {
            // Looks up the template by code and returns its Title, or an empty string when no
            // template is found, so callers can print the result directly.
            Templatequestionnaire template = TemplateQuestionnaireBll.GetByCode(type);
            if (template != null)
                return template.Title;

            return string.Empty;
        }

        /// <summary>
        /// Export one questionnaire.
        /// </summary>
        protected void ExportQuestionnaire(DocX docx, cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder, string qnName)
        {
            // Gets the questionnaire for the folder's document and the given code. Its Name is
            // printed as the bold 14 pt title with a trailing newline.
            Questionnaire questionnaire = QuestionnaireBll.GetOrCreateForId(folder.IdCAExtDoc, qnName);
            Templatequestionnaire template = TemplateQuestionnaireBll.GetByCode(qnName);

            Paragraph paragraph = docx.InsertParagraph();
            paragraph.Append(questionnaire.Name + "\n").Bold().FontSize(14);

            // Questions are printed in the template's Questionindex order, not in the order the
            // collection holds them.
            foreach (var question in questionnaire.Questions.OrderBy(x => x.Templatequestion.Questionindex))
            {
                // The control code of the question's template decides further down whether an
                // existing answer counts as a simple answer.
                string type = question.Templatequestion.Controlitem.Code;

                // isAnswer controls the bulleted answer line and isMultiAnswer controls the italic
                // comment line. Both start false for each question, and an irrelevant question
                // always gets the bullet line.
                bool isAnswer = false;
                bool isMultiAnswer = false;
                if (question.IsIrrelevant)
                {
                    isAnswer = true;
                }

                // Only the first answer is considered, and a non-empty Commentvalue on it turns on
                // the comment line.
                var answer = question.Answers.FirstOrDefault();
                if (answer != null)
                {
                    if (!string.IsNullOrEmpty(answer.Commentvalue))
                    {
                        isMultiAnswer = true;
                    }
                }

                // An irrelevant question also turns on the comment line when it carries a
                // non-empty IrrelevantComment.
                if (question.IsIrrelevant)
                {
                    if (!string.IsNullOrEmpty(question.IrrelevantComment))
                    {
                        isMultiAnswer = true;
                    }
                }

                // Odpoved muizme mit i kdyz je neada => nemuze!!
                if (!question.IsIrrelevant)
                {
                    // For relevant questions, only the three radio-button control codes set
                    // isAnswer, and only when an answer exists. TextBox and any other code leave
                    // it false, so no bullet line is printed for them.
                    switch (type)
                    {
                        case "RadioButtonList":
                        case "RadioButtonListText":
                        case "TitRadekRBtnVertArea":
                            {
                                if (answer != null)
                                    isAnswer = true;
                            } break;
                        case "TextBox":
                            {
                            } break;
                        default:
                            {
                            } break;
                    }
                }

                // Nazev otazky
                paragraph = docx.InsertParagraph();
                // The question heading is its index, a period, a space and its name. For example,
                // index 3 gives "3. " followed by the question name.
                paragraph.Append(question.Templatequestion.Questionindex + ". " + question.Name).Bold().FontSize(12);

                // jednoduche odpovedi
                if (isAnswer)
                {
                    // The bullet line is indented. It shows either the irrelevant label or the
                    // title of the answer's template answer, which is empty when the answer has no
                    // template answer.
                    paragraph = docx.InsertParagraph();
                    paragraph.IndentationBefore = 1;

                    if (question.IsIrrelevant)
                        paragraph.Append("●   " + GetString("Export_QN_Irrelevant")).Bold().FontSize(10);
                    else
                    if (answer != null)
                        paragraph.Append("●   " + (answer.Templateanswer != null ? answer.Templateanswer.Title : string.Empty)).Bold().FontSize(10);
                }

                // komentare
                if (isMultiAnswer)
                {
                    paragraph = docx.InsertParagraph();

                    // An irrelevant question always takes the first branch, so its
                    // IrrelevantComment is printed here rather than the answer's Commentvalue.
                    if (question.IsIrrelevant)
                        paragraph.Append(question.IrrelevantComment + "\n").FontSize(10).Italic();
                    else
                    if (answer != null)
                        paragraph.Append(answer.Commentvalue + "\n").FontSize(10).Italic();
                }
                else
                {
                    // Without a comment, a paragraph holding only a newline takes the comment
                    // line's place.
                    paragraph = docx.InsertParagraph();
                    paragraph.Append("\n");
                }

                // oddelovac
                paragraph = docx.InsertParagraph();
                paragraph.Append("");

            } // foreach

            // DOTAZNIK ZAKONCEN
            var header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);
            // After the questions, a note from the analysis header is printed under a title.
            // strNote stays null for any code the switch does not list.
            string strNote = null;
            string titleStr = GetString("Questionnaire_lblNoteTitle");
            switch (qnName)
            {
                case "CABranch":
                    {
                        strNote = header.BranchNote;
                    }
                    break;
                case "CAProprietaryStructure":
                    {
                        strNote = header.ProprietaryStructureNote;
                    }
                    break;
                case "CAManagement":
                    {
                        strNote = header.ManagementNote;
                    }
                    break;
                case "CACustomers":
                    {
                        strNote = header.CustomersNote;
                    }
                    break;
                case "CASuppliers":
                    {
                        strNote = header.SuppliersNote;
                    }
                    break;
                case "CAFinInstitutions":
                    {
                        strNote = header.FinancialInstitutionsNote;
                    }
                    break;
                case "CAFinSituationActual":
                    {
                        strNote = header.FinancialSituationActNote;
                        // Only the actual financial situation questionnaire uses the second note
                        // title key. Every other code keeps Questionnaire_lblNoteTitle.
                        titleStr = GetString("Questionnaire_lblNoteTitle2");
                    }
                    break;
                case "CAFinSituationFuture":
                    { strNote = header.FinancialSituationFtrNote; }
                    break;
            }

            paragraph = docx.InsertParagraph(titleStr).Bold().FontSize(12);
            paragraph = docx.InsertParagraph(strNote);

            // finForm tabulky a data
            if (qnName == "CAFinSituationFuture")
            {
                // STRANKA na novou stranu z duvodu rozsahu
                paragraph = docx.InsertParagraph();
                // Only the future financial situation questionnaire continues with the short-term
                // and long-term financing pages, starting on a new page.
                paragraph.InsertPageBreakAfterSelf();

                // The short-term cash flow record supplies the unit, the currency, the Management
                // and CA input columns and the notes.
                var rec = AnalysisBll.GetShortTermCashFlowByDocumentId(folder.IdCAExtDoc);

                paragraph = docx.InsertParagraph(GetString("Questionnaire_lblShortTermFinancing") + "\n").Bold().FontSize(13);

                paragraph = docx.InsertParagraph();
                // The resource texts contain "&nbsp;" entities, which would show literally in
                // Word, so they are removed.
                paragraph.AppendLine(GetString("STF_lblText1").Replace("&nbsp;", ""));
                paragraph.AppendLine(GetString("STF_lblText2").Replace("&nbsp;", ""));
                paragraph.AppendLine(GetString("STF_lblText3").Replace("&nbsp;", ""));
                paragraph.AppendLine();

                // A one-row table holds two label/value pairs, unit then currency, with each cell
                // 170 wide and both labels made bold.
                Table table1 = docx.AddTable(1, 4);
                table1.Design = TableDesign.TableNormal;
                table1.Rows[0].Cells[0].Width = 170;
                table1.Rows[0].Cells[1].Width = 170;
                table1.Rows[0].Cells[2].Width = 170;
                table1.Rows[0].Cells[3].Width = 170;

                table1.AppendTextForRow(0, 0, 
                    GetString("STF_lblUnit"), rec.UnitName, 
                    GetString("STF_lblCurrency"), rec.CurrencyCode);
                table1.SetBold(0, 0);
                table1.SetBold(0, 2);
                docx.InsertTable(table1);

                paragraph = docx.InsertParagraph().AppendLine();

                // The table has sixteen rows by three columns. Row 0 holds headings, row 1 the
                // dates, and rows 2–15 one indicator each, with the Management value in column 1
                // and the CA value in column 2.
                Table table = docx.AddTable(16, 3);
                table.Design = TableDesign.TableGrid;
                table.Rows[0].Cells[0].Width = 500;
                table.Rows[0].Cells[1].Width = 120;
                table.Rows[0].Cells[2].Width = 120;

                // Subtotals are derived in a chain, with each missing input counted as 0. Example
                // for CA: EBITDA 100 minus interest 10 minus long-term loan repayments 20 gives
                // 70.
                decimal vyplyvajiciCFaMa = (rec.EbitdaCa ?? 0) - (rec.InterestCostsCa??0) - (rec.LongTermLoansCa??0);
                decimal vyplyvajiciCFaMaM = (rec.EbitdaManagement ?? 0) - (rec.InterestCostsManagement ?? 0) - (rec.LongTermLoansManagement ?? 0);
                // After tax: 70 minus income tax 15 gives 55.
                decimal vyplyvajiciCFPo = vyplyvajiciCFaMa - (rec.IncomeTaxCa??0);
				decimal vyplyvajiciCFPoM = vyplyvajiciCFaMaM - (rec.IncomeTaxManagement ?? 0);
                // Adding capital decrease 5 and subtracting capex 30 gives 30.
                decimal vyplyvajiciCFPoCaCp = vyplyvajiciCFPo + (rec.CapitalDecreaseCa??0) - (rec.CapexCa??0);
                decimal vyplyvajiciCFPoCaCpM = vyplyvajiciCFPoM + (rec.CapitalDecreaseManagement ?? 0) - (rec.CapexManagement ?? 0);
                // Total: 30 plus new loans 40 plus capital increase 0 minus dividends 10 gives 60.
                // The Management lines repeat the same chain on the Management fields.
                decimal celkovyCF = vyplyvajiciCFPoCaCp + (rec.LoansIncreaseCa??0) + (rec.CapitalIncreaseCa??0) - (rec.DividendsPaidCa??0);
                decimal celkovyCFM = vyplyvajiciCFPoCaCpM + (rec.LoansIncreaseManagement ?? 0) + (rec.CapitalIncreaseManagement ?? 0) - (rec.DividendsPaidManagement ?? 0);

                table.AppendTextForRow(0, 0, GetString("STF_lblFinancialIndicators"), GetString("STF_lblManagement"), GetString("STF_lblCA"));
                table.AppendTextForRow(1, 0, string.Empty, rec.DateManagement.GetString(), rec.DateCa.GetString());
                // Input rows print the nullable values with ToString, so a missing value shows as
                // an empty cell even though it counts as 0 in the subtotals.
                table.AppendTextForRow(2, 0, GetString("STF_lblRevenues"), rec.SalesManagement.ToString(), rec.SalesCa.ToString());
                table.AppendTextForRow(3, 0, GetString("STF_lblEBITDA"), rec.EbitdaManagement.ToString(), rec.EbitdaCa.ToString());
                table.AppendTextForRow(4, 0, GetString("STF_lblInterestCosts"), rec.InterestCostsManagement.ToString(), rec.InterestCostsCa.ToString());
                table.AppendTextForRow(5, 0, GetString("STF_lblRepayments"), rec.LongTermLoansManagement.ToString(), rec.LongTermLoansCa.ToString());
                // The derived subtotal rows are 6, 8, 11 and 15 and are formatted with GetString.
                // Row 0 and the label cells of these rows are made bold below.
                table.AppendTextForRow(6, 0, GetString("STF_lblCashFlowAfterDebt"), vyplyvajiciCFaMaM.GetString(), vyplyvajiciCFaMa.GetString());
                table.AppendTextForRow(7, 0, GetString("STF_lblTax"), rec.IncomeTaxManagement.ToString(), rec.IncomeTaxCa.ToString());
                table.AppendTextForRow(8, 0, GetString("STF_lblCashFlowAfterDebtAndTax"), vyplyvajiciCFPoM.GetString(), vyplyvajiciCFPo.GetString());
                table.AppendTextForRow(9, 0, GetString("STF_lblChangeCapital"), rec.CapitalDecreaseManagement.ToString(), rec.CapitalDecreaseCa.ToString());
                table.AppendTextForRow(10, 0, GetString("STF_lblCAPEX"), rec.CapexManagement.ToString(), rec.CapexCa.ToString());
                table.AppendTextForRow(11, 0, GetString("STF_lblCashFlowAfterCapitalAndCAPEX"), vyplyvajiciCFPoCaCpM.GetString(), vyplyvajiciCFPoCaCp.GetString());
                table.AppendTextForRow(12, 0, GetString("STF_lblIncreaseLongTermLoan"), rec.LoansIncreaseManagement.ToString(), rec.LoansIncreaseCa.ToString());
                table.AppendTextForRow(13, 0, GetString("STF_lblCapitalChange"), rec.CapitalIncreaseManagement.ToString(), rec.CapitalIncreaseCa.ToString());
                table.AppendTextForRow(14, 0, GetString("STF_lblDividends"), rec.DividendsPaidManagement.ToString(), rec.DividendsPaidCa.ToString());
                table.AppendTextForRow(15, 0, GetString("STF_lblTotalCashFlow"), celkovyCFM.GetString(), celkovyCF.GetString());
                table.SetBold(0, 0);
                table.SetBold(0, 1);
                table.SetBold(0, 2);
                table.SetBold(6, 0);
                table.SetBold(8, 0);
                table.SetBold(11, 0);
                table.SetBold(15, 0);
                // Every data cell from row 1 to row 15 is right-aligned in both value columns.
                table.SetAlignment(1, 1, Alignment.right);
                table.SetAlignment(1, 2, Alignment.right);
                table.SetAlignment(2, 1, Alignment.right);
                table.SetAlignment(2, 2, Alignment.right);
                table.SetAlignment(3, 1, Alignment.right);
                table.SetAlignment(3, 2, Alignment.right);
                table.SetAlignment(4, 1, Alignment.right);
                table.SetAlignment(4, 2, Alignment.right);
                table.SetAlignment(5, 1, Alignment.right);
                table.SetAlignment(5, 2, Alignment.right);
                table.SetAlignment(6, 1, Alignment.right);
                table.SetAlignment(6, 2, Alignment.right);
                table.SetAlignment(7, 1, Alignment.right);
                table.SetAlignment(7, 2, Alignment.right);
                table.SetAlignment(8, 1, Alignment.right);
                table.SetAlignment(8, 2, Alignment.right);
                table.SetAlignment(9, 1, Alignment.right);
                table.SetAlignment(9, 2, Alignment.right);
                table.SetAlignment(10, 1, Alignment.right);
                table.SetAlignment(10, 2, Alignment.right);
                table.SetAlignment(11, 1, Alignment.right);
                table.SetAlignment(11, 2, Alignment.right);
                table.SetAlignment(12, 1, Alignment.right);
                table.SetAlignment(12, 2, Alignment.right);
                table.SetAlignment(13, 1, Alignment.right);
                table.SetAlignment(13, 2, Alignment.right);
                table.SetAlignment(14, 1, Alignment.right);
                table.SetAlignment(14, 2, Alignment.right);
                table.SetAlignment(15, 1, Alignment.right);
                table.SetAlignment(15, 2, Alignment.right);

                docx.InsertTable(table);

                // The comment heading is bold and framed by newlines, and the notes text below it
                // goes through GetStringOrEmpty.
                paragraph = docx.InsertParagraph("\n" + GetString("STF_lblComment") + "\n").Bold();
                paragraph = docx.InsertParagraph(rec.Notes.GetStringOrEmpty());

                // STRANKA 2
                paragraph = docx.InsertParagraph();
                // Long-term financing starts on a new page with its heading and five introductory
                // resource texts, which have &nbsp; removed in the same way as the short-term
                // ones.
                paragraph.InsertPageBreakAfterSelf();

                paragraph = docx.InsertParagraph(GetString("Questionnaire_lblLongTermFinancing")).Bold().FontSize(14);
                paragraph = docx.InsertParagraph();
                paragraph.AppendLine(GetString("LTF_lblText1").Replace("&nbsp;", ""));
                paragraph.AppendLine(GetString("LTF_lblText2").Replace("&nbsp;", ""));
                paragraph.AppendLine(GetString("LTF_lblText3").Replace("&nbsp;", ""));
                paragraph.AppendLine(GetString("LTF_lblText4").Replace("&nbsp;", ""));
                paragraph.AppendLine(GetString("LTF_lblText5").Replace("&nbsp;", ""));
                paragraph = docx.InsertParagraph();

                // The table gets one title row plus one row per entry in the long-term cash flow
                // list. For example, two entries give three rows.
                var list = AnalysisBll.GetLongTermCashFlowByDocumentId(folder.IdCAExtDoc);

                table = docx.AddTable(list.Count+1, 5);
                table.Design = TableDesign.TableGrid;
                table.AutoFit = AutoFit.Window;
                table.AppendTextBold(0, 0, GetString("LTF_gvFiles_Name"));
                table.AppendTextBold(0, 1, GetString("LTF_gvFile_FileSize"));
                table.AppendTextBold(0, 2, GetString("LTF_gvFile_CreatedBy"));
                table.AppendTextBold(0, 3, GetString("LTF_gvFile_Date"));
                table.AppendTextBold(0, 4, GetString("LTF_gvFiles_Final"));
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    // The last column writes "Ano" when IsFinalValue is true and "Ne" otherwise.
                    // Size and date are formatted through GetString.
                    table.AppendTextForRow(
                        i + 1, 0,
                        item.Filename,
                        item.FileSize.GetString(),
                        item.CreatedBy,
                        item.DateCreated.GetString(),
                        item.IsFinalValue ? "Ano" : "Ne");
                }

                // The table is placed after the empty paragraph that was inserted before the list
                // was loaded.
                paragraph.InsertTableAfterSelf(table);
            }

        }

        protected void ExportQuestion(DocX docx, Question q)
        {

        }

        /// <summary>
        /// Resolves a resource key to its localized text, and the labels throughout the document
        /// are fetched through here.
        /// </summary>
        protected string GetString(string key)
        {
            return Localization.GetLocalizedString(key);
        }
    }
}
