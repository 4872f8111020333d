/*
 * Drives the credit-analysis screens through CaBrowser against the portal run by the shared
 * PortalFixture. Most tests save something through a postback and then read it back, using a
 * second CaBrowser, a download, the Word export or a chart. Uploads are checked by opening the
 * link found in the page the upload returns. The export is checked by pulling the text out of its
 * zip entries with ZipText. The ratings test skips CaBrowser and posts straight to the web
 * service.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using Xunit;

namespace Portal.Tests.CA
{
    /// <summary>
    /// The jobs of the credit-analysis application (part 009) run from the portal as a user would:
    /// screen ~/app/CreditAnalysis/CA_Analysis.ascx of a seeded analysis folder, the CTInfo pages,
    /// Charts.ashx, Export.ashx, Ratings.asmx and the downloads GetRawDoc.ashx and ShowFile.ashx.
    /// </summary>
    [Collection("Portal")]
    public class CaJobsTests
    {
        private readonly PortalFixture portal;

        public CaJobsTests(PortalFixture portal)
        {
            this.portal = portal;
            // xunit builds a new instance of the class for each test, so Seed is called before
            // every test, not once per class.
            CaBrowser.Seed(portal);
        }

        [Fact]
        public void SimpleAnalysisKeepsTheSavedCutOffWhenReopened()
        {
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(990001));
            b.Click("lbCuttOff");
            b.Click("btnModify");
            // The arguments alternate field names and values. Posting the save button's full name
            // with a value is what makes WebForms raise that button's click.
            b.PostBack("ddlGCCLawConsolidation", "1", "tbGCCLawConsolidationNote", "Konsolidace skupiny", b.Name("btnSave"), "x");
            Assert.Equal(200, b.StatusCode);

            // A separate CaBrowser, so the check reads the screen as opened again and not the page
            // the save returned.
            CaBrowser reopened = new CaBrowser(portal);
            reopened.Open(CaBrowser.Screen(990001));
            string page = WebUtility.HtmlDecode(reopened.Click("lbCuttOff"));
            Assert.Contains("Konsolidace skupiny", page);
            // reopened in view mode: the drop-down shows the chosen item as read-only text
            Assert.Matches("id=\"[^\"]*ddlGCCLawConsolidation\"[^>]*value=\"Ano\"", reopened.Page);
        }

        [Fact]
        public void SimpleAnalysisSavesARatingOfTheClientsRatingModel()
        {
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(990001));
            b.Click("btnModify");
            // R3 is also among the ratings that RatingsServiceAnswersTheRatingsOfAModel expects
            // the service to list for model CORP.
            b.PostBack("ddlRating", "R3", b.Name("btnSave"), "x");
            Assert.Equal(200, b.StatusCode);

            CaBrowser reopened = new CaBrowser(portal);
            reopened.Open(CaBrowser.Screen(990001));
            Assert.Matches("id=\"[^\"]*ddlRating\"[^>]*value=\"R3\"", reopened.Page);
        }

        [Fact]
        public void SeededStandardAnalysisDetailListsTheClientInformation()
        {
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(1002, "CA_BaseCTInfo"));
            Assert.Equal(200, b.StatusCode);
            Assert.Contains("Odběratelé", WebUtility.HtmlDecode(b.Page));
        }

        [Fact]
        public void AttachmentAndCreditRequestDownloadAsStored()
        {
            // Every byte value from 0 to 255 appears once, so any text decoding or trimming during
            // storage or download would change the bytes compared at the end.
            byte[] content = new byte[256];
            for (int i = 0; i < content.Length; i++)
                content[i] = (byte)i;
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(990001));
            b.Click("lbAttachments");
            string page = b.Upload("ImageButton_NewAnalysisDoc", "FileUpload_AnalysisDoc", "vykaz.bin", content);
            // Group 1 is the link's address without its leading slash, like the other relative
            // addresses passed to Open. If no link to vykaz.bin matches, the group is an empty
            // string.
            b.Open(System.Text.RegularExpressions.Regex.Match(page, "href=\"/([^\"]*GetRawDoc\\.ashx\\?IdAttachment=\\d+)\"[^>]*>vykaz.bin<").Groups[1].Value);
            Assert.Equal(content, b.Bytes);

            // the Detail tab's "show request" redirects to the request's file in the file store
            CaBrowser detail = new CaBrowser(portal);
            detail.Open(CaBrowser.Screen(990002, "CA_BaseCTInfo"));
            detail.Click("btnRequest");
            // The href is HTML-encoded, so the &amp; separators in its query are decoded before
            // the address is opened.
            detail.Open(WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(detail.Page, "href=\"/([^\"]*ShowFile\\.ashx[^\"]*)\"").Groups[1].Value));
            Assert.Equal("<zadost/>", detail.Page);
        }

        [Fact]
        public void StandardAnalysisSavesTheQuestionnaireAnswerAndNote()
        {
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(990002));
            b.Click("btnModify");
            // Takes the first radio button in page order, whatever question it belongs to, and
            // only matches when its attributes come in the order type, name, value.
            System.Text.RegularExpressions.Match radio = System.Text.RegularExpressions.Regex.Match(b.Page, "type=\"radio\" name=\"([^\"]*)\" value=\"([^\"]*)\"");
            b.PostBack(radio.Groups[1].Value, radio.Groups[2].Value, "ucQN$tbNote", "Stabilní odvětví", b.Name("btnSave"), "x");
            Assert.Equal(200, b.StatusCode);

            CaBrowser reopened = new CaBrowser(portal);
            reopened.Open(CaBrowser.Screen(990002));
            Assert.Contains("Stabilní odvětví", WebUtility.HtmlDecode(reopened.Page));
        }

        [Fact]
        public void ClientInformationListsTheCustomerAndShowsItsDetail()
        {
            CaBrowser b = new CaBrowser(portal);
            string list = WebUtility.HtmlDecode(b.Open("app/CreditAnalysis/CTInfo/Customers.aspx?IdDocument=990105&IdFolder=990002"));
            Assert.Contains("Odběratel Test s.r.o.", list);

            // a click on the row calls back the popup's panel with the row's id
            b.PostBack("__EVENTTARGET", b.Name("ucHlavniOdberatel$tbNazev").Replace("$ucHlavniOdberatel$tbNazev", ""), "__EVENTARGUMENT", "990001");
            Assert.Equal("12345678", b.Value("ucHlavniOdberatel$tbIcRc"));
        }

        [Fact]
        public void RecommendationIsSavedAndTheChartIsAPicture()
        {
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(990002, "CA_Recommendation"));
            b.Click("btnModify");
            b.PostBack("tbRecommendation", "Doporučujeme schválit", b.Name("btnSave"), "x");
            Assert.Contains("Doporučujeme schválit", WebUtility.HtmlDecode(new CaBrowser(portal).Open(CaBrowser.Screen(990002, "CA_Recommendation"))));

            CaBrowser chart = new CaBrowser(portal);
            chart.Open("app/CreditAnalysis/Charts.ashx?IdFolder=990103&Type=0");
            Assert.Equal("image/png", chart.ContentType);
            // 0x89 is the first byte of the PNG file signature, so the body itself is checked, not
            // only its content type.
            Assert.Equal(0x89, chart.Bytes[0]);

            CaBrowser att = new CaBrowser(portal);
            att.Open(CaBrowser.Screen(990001));
            att.Click("lbAttachments");
            string page = att.Upload("ImageButton_NewAnalysisDoc", "FileUpload_AnalysisDoc", "rozvaha.txt", Encoding.UTF8.GetBytes("rozvaha"));
            Assert.Contains("rozvaha.txt", page);
        }

        [Fact]
        public void ExportIsAWordDocumentWithTheAnalysis()
        {
            CaBrowser b = new CaBrowser(portal);
            b.Open(CaBrowser.Screen(990001));
            b.Click("lbCuttOff");
            b.Click("btnModify");
            b.PostBack("tbGCCLawConsolidationNote", "Poznámka pro export", b.Name("btnSave"), "x");

            b.Open("app/CreditAnalysis/Export.ashx?IdFolder=990001");
            Assert.Equal("application/ms-word", b.ContentType);
            // A .docx is a zip, so the assertions search the text of its entries rather than the
            // raw bytes.
            string text = ZipText(b.Bytes);
            Assert.Contains("Poznámka pro export", text);
            Assert.Contains("UA/TEST/1", text);
        }

        [Fact]
        public void RatingsServiceAnswersTheRatingsOfAModel()
        {
            // A plain form-encoded HTTP POST to the service method. Any non-success status makes
            // GetResponse throw and fails the test.
            HttpWebRequest r = (HttpWebRequest)WebRequest.Create(portal.BaseUrl + "app/CreditAnalysis/Common/Ratings.asmx/GetRatings");
            r.Method = "POST";
            r.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes("ratingModel=CORP");
            using (Stream s = r.GetRequestStream())
                s.Write(body, 0, body.Length);
            string xml;
            using (WebResponse response = r.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                xml = reader.ReadToEnd();

            Assert.Contains("<string>R1</string>", xml);
            Assert.Contains("<string>R3</string>", xml);
        }

        /// <summary>Text of every entry of a zip (a .docx).</summary>
        private static string ZipText(byte[] zip)
        {
            StringBuilder text = new StringBuilder();
            // The bound keeps the 30-byte fixed header inside the array before its fields are
            // read.
            for (int i = 0; i + 30 < zip.Length; i++)
            {
                if (zip[i] != 0x50 || zip[i + 1] != 0x4b || zip[i + 2] != 3 || zip[i + 3] != 4)
                    continue;
                // Offset 8 holds the compression method (8 is deflate), 18 the compressed size,
                // and 26 and 28 the lengths of the file name and extra field.
                int method = BitConverter.ToUInt16(zip, i + 8);
                int size = BitConverter.ToInt32(zip, i + 18);
                // Data follows the fixed header, the name and the extra field. A header at 100
                // with a 19-byte name and no extra field gives a start of 100 + 30 + 19 + 0 = 149.
                int start = i + 30 + BitConverter.ToUInt16(zip, i + 26) + BitConverter.ToUInt16(zip, i + 28);
                // Deflate data is given the rest of the array, because the decompressor stops at
                // the end of its own stream. Stored entries are read for exactly size bytes.
                Stream data = new MemoryStream(zip, start, method == 8 ? zip.Length - start : size);
                if (method == 8)
                    data = new DeflateStream(data, CompressionMode.Decompress);
                using (StreamReader reader = new StreamReader(data, Encoding.UTF8))
                    text.Append(reader.ReadToEnd());
            }
            return text.ToString();
        }
    }
}
