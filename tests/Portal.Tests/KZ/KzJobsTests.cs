/*
 * Drives the portal's collateral-card pages over HTTP through KzBrowser on the shared
 * PortalFixture, one Fact per job. Each page is opened inside the frame by adding a control path
 * to Frame. Form posts happen by clicking a button with some fields overridden. Results are read
 * from the response text, body, URL or a field's value. The helpers at the end create cards
 * through the same forms, and CardId reads the `idZajisteni` that each save leaves in the URL.
 * Random name suffixes tell this run's cards apart in searches. Where the forms cannot set up a
 * case, PortalFixture.Psql writes rows directly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Portal.Tests.KZ
{
    /// <summary>
    /// The collateral-card application (part 016) in the portal frame: one test per job of issues 8 and 16.
    /// </summary>
    [Collection("Portal")]
    public class KzJobsTests
    {
        /// <summary>
        /// Every page in these tests is reached by adding a control file (and its own query
        /// parameters) to this prefix.
        /// </summary>
        private const string Frame = "app/MainFrame.aspx?IdTab=Rcb&PgUrl=KartaZajisteni/";

        /// <summary>
        /// Supplied by xUnit from the "Portal" collection and shared by every test in it.
        /// </summary>
        private readonly PortalFixture portal;

        public KzJobsTests(PortalFixture portal)
        {
            this.portal = portal;
        }

        [Fact]
        public void SearchWithoutCriteriaShowsTheFilterValidation()
        {
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Filtr.ascx&KodUloha=CS");
            // Every search criterion is posted empty so the filter's own validation fires instead
            // of a search.
            b.Click("btnOK", new Dictionary<string, string> { { "tbNazev", "" }, { "tbKodZajisteni", "" }, { "tbCisloZajisteni", "" }, { "tbIDKZ", "" },
                { "ucIdentifikaceOsobyDluznika$tbPrijmeni", "" }, { "ucIdentifikaceOsobyDluznika$tbJmeno", "" }, { "ucIdentifikaceOsobyDluznika$tbRC", "" },
                { "ucIdentifikaceOsobyPoskytovatele$tbPrijmeni", "" }, { "ucIdentifikaceOsobyPoskytovatele$tbJmeno", "" }, { "ucIdentifikaceOsobyPoskytovatele$tbRC", "" } });

            Assert.Equal(200, b.StatusCode);
            Assert.Contains("Musí být zadány buď Dlužník nebo Poskytovatel nebo Číslo zajištění", b.Text);
        }

        [Fact]
        public void SearchByCodeListsTheCard()
        {
            // The "N" format gives 32 hex digits without hyphens; the first 8 make the name unique
            // enough to search for.
            string name = "KZ hledani " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The code is read from the reopened detail, because the card gets it only when it is
            // saved.
            string kod = NewCard(name).Value("txtKodZajisteni");

            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Filtr.ascx&KodUloha=CS");
            b.Click("btnOK", new Dictionary<string, string> { { "tbKodZajisteni", kod } });

            Assert.Equal(200, b.StatusCode);
            Assert.Contains(kod, b.Text);
            Assert.Contains(name, b.Text);
        }

        [Fact]
        public void SearchByProviderShowsTheCardsProvidersAndOpensIt()
        {
            string name = "KZ poskytovatel " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string kod = NewBillCard(name).Value("txtKodZajisteni");

            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Filtr.ascx&KodUloha=CS");
            // The provider surname together with the new card's code narrows the results to this
            // one card.
            b.Click("btnOK", new Dictionary<string, string> { { "ucIdentifikaceOsobyPoskytovatele$tbPrijmeni", "Klient" }, { "tbKodZajisteni", kod } });
            Assert.Contains(name, b.Text);
            // The result row does not show the provider's full name; it appears only after the
            // row's name link is followed.
            Assert.DoesNotContain("Klient a.s.", b.Text);

            b.Link("lnkName");
            Assert.Contains("Klient a.s.", b.Text);

            // The code link opens the card itself, whose code field must match the one searched
            // for.
            b.Link("lnkKod");
            Assert.Equal(kod, b.Value("txtKodZajisteni"));
        }

        [Fact]
        public void NewCardIsSavedAndReopenedInItsDetail()
        {
            string name = "KZ test " + Guid.NewGuid().ToString("N").Substring(0, 8);

            KzBrowser b = NewCard(name);

            Assert.Equal(200, b.StatusCode);
            // A successful save redirects to the detail, and its URL carries the new id.
            Assert.Matches("idZajisteni=\\d+", b.Url);
            Assert.Equal(name, b.Value("txtNazev"));
        }

        [Fact]
        public void CardGoesThroughEditVerifyInvalidateReactivateEndAndNewVersion()
        {
            KzBrowser b = NewCard("KZ stavy " + Guid.NewGuid().ToString("N").Substring(0, 8));
            List<string> states = new List<string>();

            // the detail redirects to the card without the task code, so the task (KodUloha=KZ) reopens it each time
            foreach (string button in new[] { "btnZmenit", "btnOverit", "btnZneplatnit", "btnZnovuAktivovat", "btnUkoncit", "btnVratitMeziAktualni", "btnNovaVerze" })
            {
                // The id is taken from the current URL on every pass, so after a new version the
                // loop follows the newest id; e.g. a URL ending `idZajisteni=42` adds
                // `&idZajisteni=42` after the task code.
                b.Get(Frame + "KZ_Zalozky.ascx&KodUloha=KZ&" + Regex.Match(b.Url, "idZajisteni=\\d+").Value);
                // Only editing needs a second post, which saves a changed name; every other button
                // is a single click.
                if (button == "btnZmenit")
                    b.Click(button).Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", "KZ zmeneno" } });
                else
                    b.Click(button);
                states.Add(b.Value("txtStav"));
            }

            Assert.Equal("KZ zmeneno", b.Value("txtNazev"));
            // The states pair with the buttons in order: editing keeps the card in progress, each
            // later button gives the next state, and the new version is in progress again.
            Assert.Equal(new[] { "Rozpracovaná", "Ověřená", "Zneplatněná ověřená", "Ověřená", "Ukončená", "Ověřená", "Rozpracovaná" }, states);
        }

        [Fact]
        public void MovableCardOffersTheCategoriesOfItsType()
        {
            // Opened under the KZ task; the category list offered depends on the chosen type.
            KzBrowser b = NewCardForm("2", "2053", "KZ");
            b.Select("ddlKategorieMovitehoMajetku", "217");

            b.Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", "KZ movitost" } });

            Assert.Matches("idZajisteni=\\d+", b.Url);
            // the reopened card lists the documents its category (cars) asks for, not those of ships
            Assert.Contains("chbTechnickyPrukaz", b.Body);
            // Ship documents must be missing, which shows the checklist follows the chosen
            // category and is not one shared list.
            Assert.DoesNotContain("chbLodniOsvedceni", b.Body);
        }

        [Fact]
        public void GuaranteeOfAnOtherBankAsksForTheBankFoundInTheRegister()
        {
            KzBrowser b = NewCardForm("7", "2168", "KZ");

            // The bank type is posted without any bank, so the save must fail on the missing bank
            // attribute.
            b.Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", "KZ zaruka" }, { "ddlTypBanky", "205" } });

            Assert.Equal(200, b.StatusCode);
            Assert.Contains("Atribut Banka musí být vyplněn", b.Text);
            Assert.Contains("ctrlKZ_Detail_Zaruka_Banky$txtBankaNazev", b.Body);
            // The closing quote makes this match only the exact name of a drop-down, so a
            // name-only textbox is expected instead of a bank picker.
            Assert.DoesNotContain("ctrlKZ_Detail_Zaruka_Banky$ddlBanka\"", b.Body);
        }

        [Fact]
        public void CoDebtorPickedFromTheRegisterIsSavedOnTheGuarantee()
        {
            KzBrowser b = NewCardForm("7", "2184", "KZ");
            // The picker is nested in the co-debtor button's controls, so its field and button
            // names carry that full `$` path.
            b.Click("btnVyhledatSpoludluznika$ctl01$KZ_Partner_Vyber1$btnVyhledat", new Dictionary<string, string> { { "btnVyhledatSpoludluznika$ctl01$KZ_Partner_Vyber1$tbNazevPrijmeni", "Klient" } });
            // Radio value "0" picks the first partner found.
            b.Click("btnVyhledatSpoludluznika$ctl01$KZ_Partner_Vyber1$btnVybratPartnery", new Dictionary<string, string> { { "selectorRadioButton", "0" } });

            b.Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", "KZ spoludluznik" } });

            Assert.Matches("idZajisteni=\\d+", b.Url);
            // The chosen partner's name must survive the save and be shown again on the reopened
            // card.
            Assert.Equal("Klient a.s.", b.Value("txtSpoludluznikNazev"));
        }

        [Fact]
        public void HistoryTabListsTheVersionsAndItsPageComparesThemSideBySide()
        {
            // a receivable (group 4) has the Basel II questions: answered Yes, verified, then No in its new version
            KzBrowser b = NewCard("KZ historie " + Guid.NewGuid().ToString("N").Substring(0, 8), "4", "2101");
            string kod = b.Value("txtKodZajisteni");
            // The Basel II tab opens without a task code; the Change button makes its questions
            // editable.
            b.Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + CardId(b) + "&KZTab=baselii").Click("btnZmenitTvrdeOtazky");
            b.Click("btnUlozitTvrdeOtazky", Answers(b, "gvTvrdeOtazky", "1"));
            // Verifying and making a new version need the KZ task, and each step reopens the card
            // under the id now in the URL.
            b.Get(Frame + "KZ_Zalozky.ascx&KodUloha=KZ&idZajisteni=" + CardId(b)).Click("btnOverit");
            b.Get(Frame + "KZ_Zalozky.ascx&KodUloha=KZ&idZajisteni=" + CardId(b)).Click("btnNovaVerze");
            // CardId now returns version 2's id, so the "No" answers land on the new version.
            b.Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + CardId(b) + "&KZTab=baselii").Click("btnZmenitTvrdeOtazky");
            b.Click("btnUlozitTvrdeOtazky", Answers(b, "gvTvrdeOtazky", "0"));

            b.Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + CardId(b)).Link("lnkHistorie");
            // The history link opens a modal dialog; the body is HTML-decoded so `&amp;` turns
            // into `&`, and the group leaves out the leading slash so the path fits Get.
            string dialog = Regex.Match(WebUtility.HtmlDecode(b.Body), "showModalDialog\\('/(app/KartaZajisteni/Pages/KZ_Historie\\.aspx\\?[^']*)'").Groups[1].Value;
            KzBrowser page = new KzBrowser(portal).Get(dialog);
            // The detail text is kept now, because following lnkBasel2 replaces the page.
            string detail = page.Text;
            page.Link("lnkBasel2");

            // The history tab labels versions as code, slash, version number.
            Assert.Contains(kod + " / 2", b.Text);
            Assert.Contains(kod + " / 1", b.Text);
            Assert.Contains("value=\"Rozpracovaná\"", detail);
            Assert.Contains("value=\"Ověřená\"", detail);
            Assert.Equal(200, page.StatusCode);
            // the question, its new answer and its old one, marked as changed
            Assert.Matches("Je zástavní právo právně vymahatelné\\?</td><td>[^<]*</td><td>[^<]*</td><td[^>]*>No</td><td style=\"background-color:#FFDAB9;\">Yes<", page.Text);
        }

        [Fact]
        public void BaselIIQuestionsAndLimitAreAnsweredAndPrinted()
        {
            // a receivable (group 4) has the questionnaire; the limit's partner comes from the picker (the register's client of db/25_services.sql)
            string id = CardId(NewCard("KZ basel2 " + Guid.NewGuid().ToString("N").Substring(0, 8), "4", "2101"));
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + id + "&KZTab=baselii");

            b.Click("btnZmenitTvrdeOtazky");
            b.Click("btnUlozitTvrdeOtazky", Answers(b, "gvTvrdeOtazky"));
            // After saving, the Change button is back, so the grid has returned to read-only mode.
            Assert.Contains("btnZmenitTvrdeOtazky", b.Body);
            Assert.Contains(">Yes<", b.Body);

            // A limit is created, its partner is picked in the search popup, and it is saved with
            // a name and maturity before its own questions are answered.
            b.Click("btnCreateLimit");
            b.Click("btnVyhledat", new Dictionary<string, string> { { "tbNazevPrijmeni", "Klient" } });
            b.Click("btnVybratPartnery", new Dictionary<string, string> { { "selectorRadioButton", "0" } });
            b.Click("btnSaveLimit", new Dictionary<string, string> { { "tbNazev", "Limit B2" }, { "tbMaturita", "2030" } });
            b.Link("lbOtazky");
            b.Click("otazkyLimit$btnUlozit", Answers(b, "gvOtazky"));
            Assert.Contains("Limit B2", b.Text);

            // The row checkbox's name is found in the body, and the group keeps only the part from
            // `gvLimity`; "on" is the value a checked checkbox posts.
            b.Click("btnPrintLimits", new Dictionary<string, string> { { Regex.Match(b.Body, "name=\"[^\"]*\\$(gvLimity\\$\\w+\\$cbSelected)\"").Groups[1].Value, "on" } });

            Assert.Equal(200, b.StatusCode);
            // A PDF file starts with the `%PDF` header, so the response is the printed document
            // and not an HTML page.
            Assert.StartsWith("%PDF", b.Body);
        }

        [Fact]
        public void LimitsAndProvidersTabsOpenOnTheCard()
        {
            KzBrowser b = NewCard("KZ zalozky " + Guid.NewGuid().ToString("N").Substring(0, 8));

            // The tabs are opened one after another on the same browser, each response checked for
            // a server error.
            foreach (string tab in new[] { "lnkLimityADluznici", "lnkZajisteni", "lnkPoskytovatele" })
            {
                b.Link(tab);
                Assert.Equal(200, b.StatusCode);
                Assert.DoesNotContain("Error 500", b.Text);
            }
            // Checked after the loop, on the last tab opened (lnkPoskytovatele).
            Assert.Contains("cbVcetneZneplatnenych", b.Body);
        }

        [Fact]
        public void IssuerBillSavedFromItsFormKeepsItsGuarantors()
        {
            // The card is saved through NewBillCard; the id comes from its detail URL.
            string id = CardId(NewBillCard("KZ smenka avalista " + Guid.NewGuid().ToString("N").Substring(0, 8)));
            // a guarantor the issuer form does not show (as the guarantor form stores one)
            PortalFixture.Psql("update SMENKA set POCET_AVALISTU = 1 where ID_ZAJISTENI = :id;"
                + " insert into SMENKA_DETAIL (ID_SMENKA_DETAIL, ID_ZAJISTENI, ID_AVALISTA_PARTNER, ISACTIVE) values (id_gen('SMENKA_DETAIL'), :id, 1001, 1);", "-v id=" + id);

            // Edited under the KZ task, because Change needs it.
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&KodUloha=KZ&idZajisteni=" + id).Click("btnZmenit");
            b.Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", "KZ smenka ulozena" }, { "txtVystavceNazevPrijmeni", "Klient a.s." } });

            // The reopened detail uses the id now in `b`'s URL, which is what the save left there.
            Assert.Equal("KZ smenka ulozena", new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + CardId(b)).Value("txtNazev"));
            // psql fails (division by zero) unless the saved card still counts its guarantor
            PortalFixture.Psql("select 1 / count(*) from SMENKA where ID_ZAJISTENI = :id and POCET_AVALISTU = 1;", "-v id=" + CardId(b));
        }

        [Fact]
        public void VaultItemIsSavedAndHandedToTheDms()
        {
            string id = CardId(NewBillCard("KZ obalka " + Guid.NewGuid().ToString("N").Substring(0, 8)));
            // This page takes the card id as `IdZajisteni` with a capital I.
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Trezor_Item.ascx&IdZajisteni=" + id);

            b.Click("btnSave", new Dictionary<string, string> { { "tbDescr", "Obalka se smenkou" } });
            // Saving redirects to the item's own page, whose URL carries its `Id`.
            Assert.Matches("[?&]Id=\\d+", b.Url);
            b.Click("btnContinue");
            string docCode = b.Value("tbDocCode");
            KzBrowser list = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + id).Link("lnkTrezor");

            // The item's partner is filled in from the bill's provider that NewBillCard picked.
            Assert.Equal("Klient a.s.", b.Value("tbPartner"));
            Assert.False(string.IsNullOrEmpty(docCode));
            Assert.Equal(200, list.StatusCode);
            // The document code handed out on Continue must appear in the card's vault list.
            Assert.Contains(docCode, list.Text);
        }

        [Fact]
        public void DuplicityScreenAndReportOpenForTheCard()
        {
            string id = CardId(NewCard("KZ duplicita " + Guid.NewGuid().ToString("N").Substring(0, 8)));

            KzBrowser duplicity = new KzBrowser(portal).Get(Frame + "KZ_Duplicity.ascx&IdZajisteni=" + id);
            KzBrowser report = new KzBrowser(portal).Get(Frame + "KZ_Duplicity_Report.ascx");

            Assert.Equal(200, duplicity.StatusCode);
            Assert.Contains("btnSparovat", duplicity.Body);
            Assert.Equal(200, report.StatusCode);
            // The report is opened without a card id; it must render without an application
            // exception.
            Assert.DoesNotContain("Application Exception", report.Body);
        }

        [Fact]
        public void PairingJoinsTheCardPickedInItsDialog()
        {
            KzBrowser first = NewCard("KZ par A " + Guid.NewGuid().ToString("N").Substring(0, 8));
            string cancelled = CardId(first), kodCancelled = first.Value("txtKodZajisteni");
            KzBrowser second = NewCard("KZ par B " + Guid.NewGuid().ToString("N").Substring(0, 8));
            string replacement = CardId(second), kod = second.Value("txtKodZajisteni");
            // The first card is the one that gets paired (`cancelled`), and its id is passed to
            // the pairing page.
            KzBrowser pairing = new KzBrowser(portal).Get("app/KartaZajisteni/Pages/KZ_Sparovani.aspx?tlacitkoSparuj=1&mode=4&filtrmode=3&KartaZajisteniId=" + cancelled + "&KartaZajisteniName=A");

            // the dialog the pairing page opens: search, open the card, pick it
            KzBrowser dialog = new KzBrowser(pairing).Get("app/KartaZajisteni/Pages/KZ_Filtr.aspx?inSparovani=1&inDialog=1&mode=2&filtrmode=3&filtrovaneId=" + cancelled);
            dialog.Click("btnOK", new Dictionary<string, string> { { "tbKodZajisteni", kod } }).Link("lnkKod").Click("btnVybrat");
            // The pairing is confirmed in two steps, the popup button and then Yes.
            pairing.Click("btnParovanaKarta").Click("pcSparovat$btnPopup").Click("btnSparovatAno");
            KzBrowser card = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + cancelled);
            KzBrowser replacing = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + replacement);

            Assert.Equal("Spárovaná", card.Value("txtStav"));
            // The replacement card shows the paired card's code.
            Assert.Contains(kodCancelled, replacing.Text);
        }

        [Fact]
        public void AdminListsAndSavesTheDiscountRatesOfEveryType()
        {
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Admin_Diskont.ascx");
            Assert.Contains("M BYT", b.Text);

            b.Click("btnChange");
            // Only the first repeater row's AA field is changed, to 27.
            b.Click("btnSave", new Dictionary<string, string> { { "Repeater_Diskont$ctl00$TextBox_AA", "27" } });
            KzBrowser reloaded = new KzBrowser(portal).Get(Frame + "KZ_Admin_Diskont.ascx");

            Assert.Equal(200, b.StatusCode);
            // `value="27"` must come before the field's name in the same tag of a freshly loaded
            // page, so the rate was stored.
            Assert.Matches("value=\"27\"[^>]*Repeater_Diskont\\$ctl00\\$TextBox_AA", reloaded.Body);
        }

        [Fact]
        public void RealEstateCardKeepsItsSheetAndParcelAndTheDuplicityScreenFindsASecondCardOnIt()
        {
            KzBrowser first = NewRealEstateCard("KZ nemovitost A " + Guid.NewGuid().ToString("N").Substring(0, 8));
            // Both cards use the same sheet and parcel, so the second card's duplicity screen must
            // list the first.
            KzBrowser second = NewRealEstateCard("KZ nemovitost B " + Guid.NewGuid().ToString("N").Substring(0, 8));

            KzBrowser duplicity = new KzBrowser(portal).Get(Frame + "KZ_Duplicity.ascx&IdZajisteni=" + CardId(second));
            // The first row's code is read from the text of its `lbCode_0` element.
            string listed = duplicity.Text, kod = Regex.Match(duplicity.Body, "lbCode_0\"[^>]*>([^<]*)<").Groups[1].Value;
            // the row's name link shows that card's sheets and parcels below, its code link opens the card
            string sheets = duplicity.Link("lbName").Body;
            duplicity.Link("lbCode");

            // The first card's detail shows sheet 123 and parcel 123/4 in its first rows.
            Assert.Matches("lblLv_0\">123<", first.Body);
            Assert.Matches("lblParcela_0\">123/4<", first.Body);
            Assert.Contains(first.Value("txtKodZajisteni"), listed);
            // `[\s\S]*` spans line breaks between the grid and its row.
            Assert.Matches("gvListy\"[\\s\\S]*<td>123</td><td>123/4</td>", sheets);
            Assert.Contains("KZ_Zalozky.ascx", duplicity.Url);
            // The code link opened the card whose code was listed in that row.
            Assert.Equal(kod, duplicity.Value("txtKodZajisteni"));
        }

        [Fact]
        public void VaultItemIsSentOnToTheApproverWithItsPdfAsTheDmsDocumentsVersion()
        {
            string id = CardId(NewBillCard("KZ obalka dal " + Guid.NewGuid().ToString("N").Substring(0, 8)));
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Trezor_Item.ascx&IdZajisteni=" + id);
            b.Click("btnSave", new Dictionary<string, string> { { "tbDescr", "Obalka k odeslani" } }).Click("btnContinue");
            // The attached file is a minimal PDF: a header line and an end-of-file marker.
            b.Upload("btnSaveAttachment", "fuAttachment", "obalka.pdf", Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n"));
            // Get takes a path relative to the portal, so the base URL is cut off to reload the
            // same page.
            b.Get(b.Url.Substring(portal.BaseUrl.Length));

            // the popup lists the other users of the vault roles: the seeded loan administrator (db/30_kz.sql), who may then complete it
            b.Click("btnSendNext").Click("btnSendNextOk");
            // The DMS link is absolute; the group keeps the part after the host, including its
            // `versionId`.
            Match pdf = Regex.Match(b.Body, "href=\"https?://[^/\"]+/([^\"]*versionId=\\d+)\"");

            // The same page, fetched with "schvalovatel" as the second argument, offers the
            // Complete button.
            Assert.Contains("btnComplete", portal.Get(b.Url.Substring(portal.BaseUrl.Length), "schvalovatel").Body);
            Assert.True(pdf.Success, "no DMS version");
            // The href is HTML-encoded in the page, so it is decoded before fetching the stored
            // version.
            Assert.StartsWith("%PDF", portal.Get(WebUtility.HtmlDecode(pdf.Groups[1].Value)).Body);
        }

        [Fact]
        public void SupervisionTabListsTheCardsSupervisionLinkedToItsProtocol()
        {
            KzBrowser card = NewRealEstateCard("KZ supervize " + Guid.NewGuid().ToString("N").Substring(0, 8));
            string first = CardId(card);
            card.Get(Frame + "KZ_Zalozky.ascx&KodUloha=KZ&idZajisteni=" + first).Click("btnOverit");
            // `id` is version 2, made from the verified first version.
            string id = CardId(card.Get(Frame + "KZ_Zalozky.ascx&KodUloha=KZ&idZajisteni=" + first).Click("btnNovaVerze"));
            // a supervision of version 1 on version 2; supervisions come from the valuation system (KartaZajisteniServices.SetSupervise), written here as it writes them
            PortalFixture.Psql("insert into SUPERVIZE (ID_SUPERVIZE, ZAJISTENI_ID, DATUM, KOD_DOKLADU, ID_DOKLADU, OBVYKLA_CENA, OBVYKLA_CENA_BUDOUCI, OBVYKLA_CENA_BUDOUCI_MIN,"
                + " PODMINKY_PLATNOSTI_CENY, VHODNOST_ZASTAVY, VERZE_KARTY, DISKONT_PERC, ISACTIVE) values (nextval('KZ_RAW_SEQ'), :id, now(), 'SUP/' || :id, 4711,"
                + " 2500000, 2600000, 2400000, 'bez podminek', 0, 1, 20, 1);", "-v id=" + long.Parse(id));

            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&idZajisteni=" + id).Link("lnkSupervize");
            string tab = b.Body;
            b.Link("lbVerzeKarty");

            // The protocol link carries the inserted document id, and its text is the inserted
            // code; `&amp;` because the raw body is matched.
            Assert.Matches("IdDocument=4711&amp;PgUrl=Mimemex/ValuationSupervisionProtocolView.ascx\">SUP/" + id + "<", tab);
            // The version link opens version 1, whose id is the first card's id.
            Assert.Equal(first, CardId(b));
            Assert.Equal("1", b.Value("txtVerze"));
        }

        /// <summary>The new-card form of KZ_Zalozky with group skupina and type typ chosen, opened under the task kodUloha where one is given.</summary>
        private KzBrowser NewCardForm(string skupina, string typ, string kodUloha = null)
        {
            // With no task given, the KodUloha parameter is left out of the URL.
            KzBrowser b = new KzBrowser(portal).Get(Frame + "KZ_Zalozky.ascx&mode=1&n=1&InvokedFromMenu=No" + (kodUloha == null ? "" : "&KodUloha=" + kodUloha));
            b.Select("ddlSkupinaZajisteni", skupina);
            // The type is chosen after the group; Select's result is returned so calls can be
            // chained.
            return b.Select("ddlTypZajisteni", typ);
        }

        /// <summary>New card (default: group Ostatní 8, type 2203) saved from KZ_Zalozky; returns the reopened detail.</summary>
        private KzBrowser NewCard(string name, string skupina = "8", string typ = "2203", Dictionary<string, string> fields = null)
        {
            KzBrowser b = NewCardForm(skupina, typ);
            // A dictionary passed in by the caller gets txtNazev written into it.
            fields = fields ?? new Dictionary<string, string>();
            fields["txtNazev"] = name;
            return b.Click("btnUlozit", fields);
        }

        /// <summary>A bill of the issuer type (SM_Vystavce_BS) whose provider is picked in the providers tab (the register's client of db/25_services.sql).</summary>
        private KzBrowser NewBillCard(string name)
        {
            KzBrowser b = NewCardForm("6", "2139");
            b.Link("lnkPoskytovatele");
            b.Click("btnVyhledat", new Dictionary<string, string> { { "tbNazevPrijmeni", "Klient" } });
            b.Click("btnVybratPartnery", new Dictionary<string, string> { { "selectorRadioButton", "0" } });
            b.Link("lnkZakladniInformace");
            // The issuer's name and id are posted with the save, next to the provider picked in
            // the providers tab.
            return b.Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", name }, { "txtVystavceNazevPrijmeni", "Klient a.s." }, { "txtIdVystavce", "1001" } });
        }

        /// <summary>A real-estate card (group 3, flat 2060) with title-deed sheet 123 in Nové Město (db/30_kz.sql) and parcel 123/4 on it; returns the reopened detail.</summary>
        private KzBrowser NewRealEstateCard(string name)
        {
            KzBrowser b = NewCardForm("3", "2060");
            // btnAddLv opens the sheet popup; the three drop-downs are set in order before the
            // save posts the cadastral area and sheet number.
            b.Click("btnAddLv").Select("ddlKraj", "2501").Select("ddlOkres", "2511").Select("ddlObec", "2521");
            b.Click("KZ_LV_popup$btnSave", new Dictionary<string, string> { { "ddlKatastr", "2531" }, { "tbLv", "123" } });
            // the sheet's new-parcel row: the type posts back, the typed number and register go with the next posts, then Add
            b.Select("ddlTyp", "P").Select("tbParcela", "123/4").Select("ddlEvidence", "PK").Link("lbInsert");
            return b.Click("btnUlozit", new Dictionary<string, string> { { "txtNazev", name } });
        }

        /// <summary>Answers "Yes" (answer "1"; "0": "No") to every question the grid offers a drop-down for.</summary>
        private static Dictionary<string, string> Answers(KzBrowser b, string grid, string answer = "1")
        {
            Dictionary<string, string> answers = new Dictionary<string, string>();
            // The greedy prefix backs off to the last `$` before the grid name, so
            // `ctl00$x$gvOtazky$ctl02$ddlOdpoved` becomes `gvOtazky$ctl02$ddlOdpoved`; a repeated
            // name overwrites its entry, and a grid with no drop-downs gives an empty dictionary.
            foreach (Match m in Regex.Matches(b.Body, "name=\"[^\"]*\\$(" + grid + "\\$\\w+\\$ddlOdpoved)\""))
                answers[m.Groups[1].Value] = answer;
            return answers;
        }

        private static string CardId(KzBrowser b)
        {
            // Gives the id from the current URL, or an empty string when the URL has none.
            return Regex.Match(b.Url, "idZajisteni=(\\d+)").Groups[1].Value;
        }
    }
}
