namespace NORSATIX.Isor.CreditAnalysis.Web.Resources {
    /// <summary>
    ///   Třída prostředků se silnými typy pro vyhledávání lokalizovaných řetězců atd.
    /// </summary>
    // Tato třída byla automaticky generována pomocí StronglyTypedResourceBuilder
    // třídou založenou na nástroji ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a potom znovu spusťte nástroj ResGen
    // s možností /str nebo znovu sestavte svůj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CA_cz {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CA_cz() {
        }
        
        /// <summary>
        ///   Vrací v mezipaměti uloženou instanci ResourceManager, kterou používá tato třída.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSATIX.Isor.CreditAnalysis.Web.Resources.CA-cz", typeof(CA_cz).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepisuje vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledání prostředků prostřednictvím této třídy se silnými typy.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Analýzy.
        /// </summary>
        internal static string Attachments_Analysis {
            get {
                return ResourceManager.GetString("Attachments_Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Końcowe.
        /// </summary>
        internal static string Attachments_Final {
            get {
                return ResourceManager.GetString("Attachments_Final", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Data vložení.
        /// </summary>
        internal static string Attachments_InsertAt {
            get {
                return ResourceManager.GetString("Attachments_InsertAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vložil.
        /// </summary>
        internal static string Attachments_InsertBy {
            get {
                return ResourceManager.GetString("Attachments_InsertBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Seznam dokumentů.
        /// </summary>
        internal static string Attachments_Title {
            get {
                return ResourceManager.GetString("Attachments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Název souboru.
        /// </summary>
        internal static string Attachments_USDoc_FileName {
            get {
                return ResourceManager.GetString("Attachments_USDoc_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Velikost souboru.
        /// </summary>
        internal static string Attachments_USDoc_FileSize {
            get {
                return ResourceManager.GetString("Attachments_USDoc_FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Základní informace.
        /// </summary>
        internal static string BaseCTInfo_btZakladniInformace {
            get {
                return ResourceManager.GetString("BaseCTInfo_btZakladniInformace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Analýza není načtena..
        /// </summary>
        internal static string BaseCTInfo_CT_Informace {
            get {
                return ResourceManager.GetString("BaseCTInfo_CT_Informace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Stav analýzy.
        /// </summary>
        internal static string BaseCTInfo_CT_Stav {
            get {
                return ResourceManager.GetString("BaseCTInfo_CT_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Datum vložení.
        /// </summary>
        internal static string BaseCTInfo_CT_Vlozeno {
            get {
                return ResourceManager.GetString("BaseCTInfo_CT_Vlozeno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vložil.
        /// </summary>
        internal static string BaseCTInfo_CT_Vlozil {
            get {
                return ResourceManager.GetString("BaseCTInfo_CT_Vlozil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Datum poslední modifikace.
        /// </summary>
        internal static string BaseCTInfo_CT_Zmeneno {
            get {
                return ResourceManager.GetString("BaseCTInfo_CT_Zmeneno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Modifikoval.
        /// </summary>
        internal static string BaseCTInfo_CT_Zmenil {
            get {
                return ResourceManager.GetString("BaseCTInfo_CT_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Závazky do jiných Bank (Branch).
        /// </summary>
        internal static string BaseCTInfo_CTQN_Branch {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_Branch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odběratelé.
        /// </summary>
        internal static string BaseCTInfo_CTQN_Customers {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_Customers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Bankovní vztahy.
        /// </summary>
        internal static string BaseCTInfo_CTQN_FinInstitutions {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_FinInstitutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Současná finanční situace (firemní společnost).
        /// </summary>
        internal static string BaseCTInfo_CTQN_FinSituationActual {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_FinSituationActual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Současná finanční situace.
        /// </summary>
        internal static string BaseCTInfo_CTQN_FinSituationActualDFU {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_FinSituationActualDFU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Současná finanční situace.
        /// </summary>
        internal static string BaseCTInfo_CTQN_FinSituationActualJZ {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_FinSituationActualJZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Budoucí finanční situace.
        /// </summary>
        internal static string BaseCTInfo_CTQN_FinSituationFuture {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_FinSituationFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Otázky k analýze.
        /// </summary>
        internal static string BaseCTInfo_CTQN_Informace {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_Informace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Management.
        /// </summary>
        internal static string BaseCTInfo_CTQN_Management {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_Management", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vlastnictví (tradingowa firma).
        /// </summary>
        internal static string BaseCTInfo_CTQN_ProprietaryStructure {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_ProprietaryStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vlastnictví (zveřejněno na burze ESSK).
        /// </summary>
        internal static string BaseCTInfo_CTQN_ProprietaryStructureESSK {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_ProprietaryStructureESSK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Stav dotazníku.
        /// </summary>
        internal static string BaseCTInfo_CTQN_Stav {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dodavatelé.
        /// </summary>
        internal static string BaseCTInfo_CTQN_Suppliers {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQN_Suppliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dotazník je načten kompletně..
        /// </summary>
        internal static string BaseCTInfo_CTQNState_Complete {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQNState_Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rozpracován. Datum poslední editace:.
        /// </summary>
        internal static string BaseCTInfo_CTQNState_Incomplete {
            get {
                return ResourceManager.GetString("BaseCTInfo_CTQNState_Incomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kritéria KO.
        /// </summary>
        internal static string BaseCTInfo_hlKOKriteria {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlKOKriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Návrh Úvěrové kalkulačky.
        /// </summary>
        internal static string BaseCTInfo_hlLimitKalkulacka {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlLimitKalkulacka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pregrading.
        /// </summary>
        internal static string BaseCTInfo_hlPregrading {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlPregrading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přiložené dokumenty.
        /// </summary>
        internal static string BaseCTInfo_hlPrilohy {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlPrilohy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rating.
        /// </summary>
        internal static string BaseCTInfo_hlRating {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlRating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Červený Signál.
        /// </summary>
        internal static string BaseCTInfo_hlRedFlags {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlRedFlags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Třídění analýzy.
        /// </summary>
        internal static string BaseCTInfo_hlTypAnalyzy {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlTypAnalyzy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Způsob analýzy.
        /// </summary>
        internal static string BaseCTInfo_hlTypProcesu {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlTypProcesu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Účetní data.
        /// </summary>
        internal static string BaseCTInfo_hlUcetniData {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlUcetniData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Úvěrová žádost.
        /// </summary>
        internal static string BaseCTInfo_hlZadost {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlZadost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Základní informace.
        /// </summary>
        internal static string BaseCTInfo_hlZakladniInformace {
            get {
                return ResourceManager.GetString("BaseCTInfo_hlZakladniInformace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Popis transakce klienta.
        /// </summary>
        internal static string BaseCTInfo_lblPopisTransakce {
            get {
                return ResourceManager.GetString("BaseCTInfo_lblPopisTransakce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Poslední vypočítaná Úvěrová kalkulačka.
        /// </summary>
        internal static string BaseCTInfo_LimitKalkulackaText {
            get {
                return ResourceManager.GetString("BaseCTInfo_LimitKalkulackaText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Poslední vypočítaná analýza ISORu zahrnující Rating.
        /// </summary>
        internal static string BaseCTInfo_RatingText {
            get {
                return ResourceManager.GetString("BaseCTInfo_RatingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Celé roky.
        /// </summary>
        internal static string BaseCTInfo_UcetniDataCeloroky {
            get {
                return ResourceManager.GetString("BaseCTInfo_UcetniDataCeloroky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nevybráno.
        /// </summary>
        internal static string BaseCTInfo_UcetniDataNevybrana {
            get {
                return ResourceManager.GetString("BaseCTInfo_UcetniDataNevybrana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Sezónní.
        /// </summary>
        internal static string BaseCTInfo_UcetniDataSezonni {
            get {
                return ResourceManager.GetString("BaseCTInfo_UcetniDataSezonni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Žádost o financování je importována z CRM..
        /// </summary>
        internal static string BaseCTInfo_ZadostJeImportovana {
            get {
                return ResourceManager.GetString("BaseCTInfo_ZadostJeImportovana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Žádost o financování není importována z CRM..
        /// </summary>
        internal static string BaseCTInfo_ZadostNeniImportovana {
            get {
                return ResourceManager.GetString("BaseCTInfo_ZadostNeniImportovana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přidat.
        /// </summary>
        internal static string Btn_Add {
            get {
                return ResourceManager.GetString("Btn_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zrušit.
        /// </summary>
        internal static string Btn_Cancel {
            get {
                return ResourceManager.GetString("Btn_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Analýza.
        /// </summary>
        internal static string Btn_CT {
            get {
                return ResourceManager.GetString("Btn_CT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Modifikovat.
        /// </summary>
        internal static string Btn_Modify {
            get {
                return ResourceManager.GetString("Btn_Modify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tisk analýzy.
        /// </summary>
        internal static string Btn_Print {
            get {
                return ResourceManager.GetString("Btn_Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tisk aktuálního bloku..
        /// </summary>
        internal static string Btn_PrintBlock {
            get {
                return ResourceManager.GetString("Btn_PrintBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tisk grafů.
        /// </summary>
        internal static string Btn_PrintCharts {
            get {
                return ResourceManager.GetString("Btn_PrintCharts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přepočítat.
        /// </summary>
        internal static string Btn_Recompute {
            get {
                return ResourceManager.GetString("Btn_Recompute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vymazat.
        /// </summary>
        internal static string Btn_Remove {
            get {
                return ResourceManager.GetString("Btn_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Uložit.
        /// </summary>
        internal static string Btn_Save {
            get {
                return ResourceManager.GetString("Btn_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Doplňující informace.
        /// </summary>
        internal static string Btn_ShowInfoBlock {
            get {
                return ResourceManager.GetString("Btn_ShowInfoBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zobrazení žádosti.
        /// </summary>
        internal static string Btn_ShowRequest {
            get {
                return ResourceManager.GetString("Btn_ShowRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Web XLS Ŝádosti.
        /// </summary>
        internal static string Btn_ShowXLSRequest {
            get {
                return ResourceManager.GetString("Btn_ShowXLSRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obchodní rozhodnost pro klienta.
        /// </summary>
        internal static string Characteristics_lblBusinessHistory {
            get {
                return ResourceManager.GetString("Characteristics_lblBusinessHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Charakteristika.
        /// </summary>
        internal static string Characteristics_lblCharacteristic {
            get {
                return ResourceManager.GetString("Characteristics_lblCharacteristic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Charakteristika klienta.
        /// </summary>
        internal static string Characteristics_lblClientCharacteristics {
            get {
                return ResourceManager.GetString("Characteristics_lblClientCharacteristics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný WCV zajištění.
        /// </summary>
        internal static string Characteristics_lblCollateralWCV {
            get {
                return ResourceManager.GetString("Characteristics_lblCollateralWCV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finanční ukazatele.
        /// </summary>
        internal static string Characteristics_lblFinancialIndicators {
            get {
                return ResourceManager.GetString("Characteristics_lblFinancialIndicators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finanční údaje: poslední závěr účetního roku Y.
        /// </summary>
        internal static string Characteristics_lblFinancialReportDate {
            get {
                return ResourceManager.GetString("Characteristics_lblFinancialReportDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finanční údaje za Rok{0}.
        /// </summary>
        internal static string Characteristics_lblFinancialReportDateY {
            get {
                return ResourceManager.GetString("Characteristics_lblFinancialReportDateY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finanční údaje za Rok{0}.
        /// </summary>
        internal static string Characteristics_lblFinancialReportDateY1 {
            get {
                return ResourceManager.GetString("Characteristics_lblFinancialReportDateY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zadluzenost.
        /// </summary>
        internal static string Characteristics_lblIndebtedness {
            get {
                return ResourceManager.GetString("Characteristics_lblIndebtedness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Investiční zatížení / splátky.
        /// </summary>
        internal static string Characteristics_lblInvestmentLoadMaturity {
            get {
                return ResourceManager.GetString("Characteristics_lblInvestmentLoadMaturity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Limit kliénta.
        /// </summary>
        internal static string Characteristics_lblLimitClient {
            get {
                return ResourceManager.GetString("Characteristics_lblLimitClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Návrh výše úvěru.
        /// </summary>
        internal static string Characteristics_lblLimitGCC {
            get {
                return ResourceManager.GetString("Characteristics_lblLimitGCC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Likvidita k 31.05.
        /// </summary>
        internal static string Characteristics_lblLiquidityY {
            get {
                return ResourceManager.GetString("Characteristics_lblLiquidityY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Likvidita k 31.12..
        /// </summary>
        internal static string Characteristics_lblLiquidityY1 {
            get {
                return ResourceManager.GetString("Characteristics_lblLiquidityY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný PLS pozdě o více než 30 dnů (Y).
        /// </summary>
        internal static string Characteristics_lblPLSOver30Actual {
            get {
                return ResourceManager.GetString("Characteristics_lblPLSOver30Actual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný PLS pozdě o více než 30 dnů (Y-1).
        /// </summary>
        internal static string Characteristics_lblPLSOver30Y {
            get {
                return ResourceManager.GetString("Characteristics_lblPLSOver30Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pregrading.
        /// </summary>
        internal static string Characteristics_lblPregrading {
            get {
                return ResourceManager.GetString("Characteristics_lblPregrading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Charakteristika produktu.
        /// </summary>
        internal static string Characteristics_lblProductCharacteristics {
            get {
                return ResourceManager.GetString("Characteristics_lblProductCharacteristics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rating.
        /// </summary>
        internal static string Characteristics_lblRating {
            get {
                return ResourceManager.GetString("Characteristics_lblRating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Komentář. Klepněte pro zobrazení nebo změnu komentáře..
        /// </summary>
        internal static string Chart_CommentExist {
            get {
                return ResourceManager.GetString("Chart_CommentExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Komentář.
        /// </summary>
        internal static string Chart_NoInfo {
            get {
                return ResourceManager.GetString("Chart_NoInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Data nejsou přístupná.
        /// </summary>
        internal static string Charts_lblNoData {
            get {
                return ResourceManager.GetString("Charts_lblNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přiložené soubory.
        /// </summary>
        internal static string Common_lbAttachments {
            get {
                return ResourceManager.GetString("Common_lbAttachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Konkurence.
        /// </summary>
        internal static string CTI_Branch_Konkurence {
            get {
                return ResourceManager.GetString("CTI_Branch_Konkurence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zaměření na tuzemsko.
        /// </summary>
        internal static string CTI_Branch_Podnikani {
            get {
                return ResourceManager.GetString("CTI_Branch_Podnikani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Aktivita.
        /// </summary>
        internal static string CTI_Branch_Title {
            get {
                return ResourceManager.GetString("CTI_Branch_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kalkulaci vytvořil.
        /// </summary>
        internal static string CTI_CreatedBy {
            get {
                return ResourceManager.GetString("CTI_CreatedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kalkulace vytvořena.
        /// </summary>
        internal static string CTI_CreatedOn {
            get {
                return ResourceManager.GetString("CTI_CreatedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kalkulaci modifioval.
        /// </summary>
        internal static string CTI_ModifiedBy {
            get {
                return ResourceManager.GetString("CTI_ModifiedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kalkulace modifikována.
        /// </summary>
        internal static string CTI_ModifiedOn {
            get {
                return ResourceManager.GetString("CTI_ModifiedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Aktivita a čerpání.
        /// </summary>
        internal static string CuttOff_lblActivityAndFacility {
            get {
                return ResourceManager.GetString("CuttOff_lblActivityAndFacility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Klient nově založen.
        /// </summary>
        internal static string CuttOff_lblClientStartup {
            get {
                return ResourceManager.GetString("CuttOff_lblClientStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Negativní záznam v CRÚ.
        /// </summary>
        internal static string CuttOff_lblCRUNegativeRecord {
            get {
                return ResourceManager.GetString("CuttOff_lblCRUNegativeRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CutOff.
        /// </summary>
        internal static string CuttOff_lblCuttOff {
            get {
                return ResourceManager.GetString("CuttOff_lblCuttOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Strojní zařízení.
        /// </summary>
        internal static string CuttOff_lblEquipment {
            get {
                return ResourceManager.GetString("CuttOff_lblEquipment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Financování na základě Pokynu.
        /// </summary>
        internal static string CuttOff_lblFinancingRequest {
            get {
                return ResourceManager.GetString("CuttOff_lblFinancingRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný GCC Zákon konsolidace.
        /// </summary>
        internal static string CuttOff_lblGCCLawConsolidation {
            get {
                return ResourceManager.GetString("CuttOff_lblGCCLawConsolidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Člen GCC se stejnou vlastnickou strukturou.
        /// </summary>
        internal static string CuttOff_lblMemberGCCInstitution {
            get {
                return ResourceManager.GetString("CuttOff_lblMemberGCCInstitution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Financování na úrovni regionu.
        /// </summary>
        internal static string CuttOff_lblRegionalFC {
            get {
                return ResourceManager.GetString("CuttOff_lblRegionalFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Trade Finance.
        /// </summary>
        internal static string CuttOff_lblTradeFinance {
            get {
                return ResourceManager.GetString("CuttOff_lblTradeFinance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Není.
        /// </summary>
        internal static string DDL_Item_NO {
            get {
                return ResourceManager.GetString("DDL_Item_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ano.
        /// </summary>
        internal static string DDL_Item_YES {
            get {
                return ResourceManager.GetString("DDL_Item_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kód.
        /// </summary>
        internal static string Export_Code {
            get {
                return ResourceManager.GetString("Export_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Komentář.
        /// </summary>
        internal static string Export_Comment {
            get {
                return ResourceManager.GetString("Export_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Název.
        /// </summary>
        internal static string Export_Name {
            get {
                return ResourceManager.GetString("Export_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Partner.
        /// </summary>
        internal static string Export_Partner {
            get {
                return ResourceManager.GetString("Export_Partner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Proces.
        /// </summary>
        internal static string Export_Process {
            get {
                return ResourceManager.GetString("Export_Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Irrelevantní.
        /// </summary>
        internal static string Export_QN_Irrelevant {
            get {
                return ResourceManager.GetString("Export_QN_Irrelevant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Výsledek.
        /// </summary>
        internal static string Export_Result {
            get {
                return ResourceManager.GetString("Export_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Požadavky.
        /// </summary>
        internal static string Export_Title {
            get {
                return ResourceManager.GetString("Export_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zpětné leasingy.
        /// </summary>
        internal static string FinSituationActual_ZpetnyLeasing {
            get {
                return ResourceManager.GetString("FinSituationActual_ZpetnyLeasing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zpětné leasingy.
        /// </summary>
        internal static string FinSituationActual_ZpetnyLeasingKomentar {
            get {
                return ResourceManager.GetString("FinSituationActual_ZpetnyLeasingKomentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vložil.
        /// </summary>
        internal static string LTF_gvFile_CreatedBy {
            get {
                return ResourceManager.GetString("LTF_gvFile_CreatedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Datum vložení.
        /// </summary>
        internal static string LTF_gvFile_Date {
            get {
                return ResourceManager.GetString("LTF_gvFile_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Velikost souboru.
        /// </summary>
        internal static string LTF_gvFile_FileSize {
            get {
                return ResourceManager.GetString("LTF_gvFile_FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Konečné.
        /// </summary>
        internal static string LTF_gvFiles_Final {
            get {
                return ResourceManager.GetString("LTF_gvFiles_Final", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Jméno souboru.
        /// </summary>
        internal static string LTF_gvFiles_Name {
            get {
                return ResourceManager.GetString("LTF_gvFiles_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Klient doložil plánům zvýšení obratu budoucí objednávky..
        /// </summary>
        internal static string LTF_lblText1 {
            get {
                return ResourceManager.GetString("LTF_lblText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Klient vymáhá závazky od nejbližších zákazníků pouze v hotovosti a provádí platby nejbližším dodavatelům pouze v hotovosti..
        /// </summary>
        internal static string LTF_lblText2 {
            get {
                return ResourceManager.GetString("LTF_lblText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný K datu vyhotovení analýzy byla uhrazena objednávka Y zákazníkem XXL v plné výši. Proti dodavateli Z budeme mít další objednávku v EUR v celkové výši K Kč..
        /// </summary>
        internal static string LTF_lblText3 {
            get {
                return ResourceManager.GetString("LTF_lblText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obchodní management je úspěšný, má dobré vazby na své stakeholdery..
        /// </summary>
        internal static string LTF_lblText4 {
            get {
                return ResourceManager.GetString("LTF_lblText4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finanční management, vazby na banku A a zlepšení předpokládáme..
        /// </summary>
        internal static string LTF_lblText5 {
            get {
                return ResourceManager.GetString("LTF_lblText5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Okamžitá finanční situace.
        /// </summary>
        internal static string Questionnaire_FSAHeaderTitle {
            get {
                return ResourceManager.GetString("Questionnaire_FSAHeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přílohy.
        /// </summary>
        internal static string Questionnaire_lbAttachments {
            get {
                return ResourceManager.GetString("Questionnaire_lbAttachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Závazky do jiných Bank (Branch).
        /// </summary>
        internal static string Questionnaire_lbBranch {
            get {
                return ResourceManager.GetString("Questionnaire_lbBranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odběratelé.
        /// </summary>
        internal static string Questionnaire_lbCustomers {
            get {
                return ResourceManager.GetString("Questionnaire_lbCustomers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Budoucí finanční situace.
        /// </summary>
        internal static string Questionnaire_lbFinacialSituationFuture {
            get {
                return ResourceManager.GetString("Questionnaire_lbFinacialSituationFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Bankovní vztahy.
        /// </summary>
        internal static string Questionnaire_lbFinancialInstitutions {
            get {
                return ResourceManager.GetString("Questionnaire_lbFinancialInstitutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Současná finanční situace.
        /// </summary>
        internal static string Questionnaire_lbFinancialSituationActual {
            get {
                return ResourceManager.GetString("Questionnaire_lbFinancialSituationActual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Okamžitá finanční situace.
        /// </summary>
        internal static string Questionnaire_lblFSAEvaluation {
            get {
                return ResourceManager.GetString("Questionnaire_lblFSAEvaluation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Podklady k hodnocení Okamžité finanční situace Klienta.
        /// </summary>
        internal static string Questionnaire_lblFSAEvaluationActual {
            get {
                return ResourceManager.GetString("Questionnaire_lblFSAEvaluationActual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Podklady k hodnocení a posloupnosti výslední pozice Klienta.
        /// </summary>
        internal static string Questionnaire_lblFSAEvaluationHistory {
            get {
                return ResourceManager.GetString("Questionnaire_lblFSAEvaluationHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dlouhodobé financování.
        /// </summary>
        internal static string Questionnaire_lblLongTermFinancing {
            get {
                return ResourceManager.GetString("Questionnaire_lblLongTermFinancing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Poznámka.
        /// </summary>
        internal static string Questionnaire_lblNoteTitle {
            get {
                return ResourceManager.GetString("Questionnaire_lblNoteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Likvidita.
        /// </summary>
        internal static string Questionnaire_lblNoteTitle2 {
            get {
                return ResourceManager.GetString("Questionnaire_lblNoteTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Krátkodobé financování.
        /// </summary>
        internal static string Questionnaire_lblShortTermFinancing {
            get {
                return ResourceManager.GetString("Questionnaire_lblShortTermFinancing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Management.
        /// </summary>
        internal static string Questionnaire_lbManagement {
            get {
                return ResourceManager.GetString("Questionnaire_lbManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vlastnictví.
        /// </summary>
        internal static string Questionnaire_lbProperitaryStructure {
            get {
                return ResourceManager.GetString("Questionnaire_lbProperitaryStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dotazník.
        /// </summary>
        internal static string Questionnaire_lbQuestionnaire {
            get {
                return ResourceManager.GetString("Questionnaire_lbQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dodavatelé.
        /// </summary>
        internal static string Questionnaire_lbSuppliers {
            get {
                return ResourceManager.GetString("Questionnaire_lbSuppliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Doporučené doložky.
        /// </summary>
        internal static string Recommendation_lblRecommendation {
            get {
                return ResourceManager.GetString("Recommendation_lblRecommendation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Změna sídla firmy.
        /// </summary>
        internal static string RedFlags_lblChangeHQ {
            get {
                return ResourceManager.GetString("RedFlags_lblChangeHQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Změna v managementu firmy.
        /// </summary>
        internal static string RedFlags_lblChangeManagement {
            get {
                return ResourceManager.GetString("RedFlags_lblChangeManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Změna v osobě statutárního orgánu (u finančních institucí &gt; 20% akcií).
        /// </summary>
        internal static string RedFlags_lblChangePerson {
            get {
                return ResourceManager.GetString("RedFlags_lblChangePerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Významný podíl na tržbách činí obchod na komisní bázi, na splátky nebo na základě vystavených faktur.
        /// </summary>
        internal static string RedFlags_lblCreditSales {
            get {
                return ResourceManager.GetString("RedFlags_lblCreditSales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Využití zákazníků a dodavatelů společnostmi Skupiny GCC.
        /// </summary>
        internal static string RedFlags_lblMoreGCCMembers {
            get {
                return ResourceManager.GetString("RedFlags_lblMoreGCCMembers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Červený signál.
        /// </summary>
        internal static string RedFlags_lblRedFlags {
            get {
                return ResourceManager.GetString("RedFlags_lblRedFlags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Spolehlivost splácení úvěrů v nebankovním sektoru.
        /// </summary>
        internal static string RedFlags_lblRepaymentPrivateLoans {
            get {
                return ResourceManager.GetString("RedFlags_lblRepaymentPrivateLoans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Charakteristika.
        /// </summary>
        internal static string Simple_lbCharacteristic {
            get {
                return ResourceManager.GetString("Simple_lbCharacteristic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CutOff.
        /// </summary>
        internal static string Simple_lbCuttOff {
            get {
                return ResourceManager.GetString("Simple_lbCuttOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Červený signál.
        /// </summary>
        internal static string Simple_lbRedFlags {
            get {
                return ResourceManager.GetString("Simple_lbRedFlags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Celkové vyhodnocení.
        /// </summary>
        internal static string Simple_lbSummary {
            get {
                return ResourceManager.GetString("Simple_lbSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dlouhodobé financování.
        /// </summary>
        internal static string Standard_lblLongTermFinancing {
            get {
                return ResourceManager.GetString("Standard_lblLongTermFinancing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Poznámka.
        /// </summary>
        internal static string Standard_lblNoteTitle {
            get {
                return ResourceManager.GetString("Standard_lblNoteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Likvidita.
        /// </summary>
        internal static string Standard_lblNoteTitle2 {
            get {
                return ResourceManager.GetString("Standard_lblNoteTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Krátkodobé financování.
        /// </summary>
        internal static string Standard_lblShortTermFinancing {
            get {
                return ResourceManager.GetString("Standard_lblShortTermFinancing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dotazník.
        /// </summary>
        internal static string Standard_lbQuestionnaire {
            get {
                return ResourceManager.GetString("Standard_lbQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Oběžná aktiva.
        /// </summary>
        internal static string STF_lblCA {
            get {
                return ResourceManager.GetString("STF_lblCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CAPEX.
        /// </summary>
        internal static string STF_lblCAPEX {
            get {
                return ResourceManager.GetString("STF_lblCAPEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Změna kapitálu.
        /// </summary>
        internal static string STF_lblCapitalChange {
            get {
                return ResourceManager.GetString("STF_lblCapitalChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Cash flow after debt, dividends, taxes, CAPEX, Change of capital.
        /// </summary>
        internal static string STF_lblCashFlowAfterCapitalAndCAPEX {
            get {
                return ResourceManager.GetString("STF_lblCashFlowAfterCapitalAndCAPEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Cash flow after debt.
        /// </summary>
        internal static string STF_lblCashFlowAfterDebt {
            get {
                return ResourceManager.GetString("STF_lblCashFlowAfterDebt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Cash flow after debt, dividends, taxes.
        /// </summary>
        internal static string STF_lblCashFlowAfterDebtAndTax {
            get {
                return ResourceManager.GetString("STF_lblCashFlowAfterDebtAndTax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Změna stavu kapitálu.
        /// </summary>
        internal static string STF_lblChangeCapital {
            get {
                return ResourceManager.GetString("STF_lblChangeCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Komentář.
        /// </summary>
        internal static string STF_lblComment {
            get {
                return ResourceManager.GetString("STF_lblComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Měna.
        /// </summary>
        internal static string STF_lblCurrency {
            get {
                return ResourceManager.GetString("STF_lblCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dividendy.
        /// </summary>
        internal static string STF_lblDividends {
            get {
                return ResourceManager.GetString("STF_lblDividends", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný EBITDA.
        /// </summary>
        internal static string STF_lblEBITDA {
            get {
                return ResourceManager.GetString("STF_lblEBITDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finanční ukazatele.
        /// </summary>
        internal static string STF_lblFinancialIndicators {
            get {
                return ResourceManager.GetString("STF_lblFinancialIndicators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přírůstek v dlouhodobém úvěru (+).
        /// </summary>
        internal static string STF_lblIncreaseLongTermLoan {
            get {
                return ResourceManager.GetString("STF_lblIncreaseLongTermLoan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Náklady na úroky.
        /// </summary>
        internal static string STF_lblInterestCosts {
            get {
                return ResourceManager.GetString("STF_lblInterestCosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Management.
        /// </summary>
        internal static string STF_lblManagement {
            get {
                return ResourceManager.GetString("STF_lblManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Splátky (-).
        /// </summary>
        internal static string STF_lblRepayments {
            get {
                return ResourceManager.GetString("STF_lblRepayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Revenues.
        /// </summary>
        internal static string STF_lblRevenues {
            get {
                return ResourceManager.GetString("STF_lblRevenues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Daň z příjmu.
        /// </summary>
        internal static string STF_lblTax {
            get {
                return ResourceManager.GetString("STF_lblTax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Klient doložil plánům zvýšení obratu budoucí půlroční objednávky..
        /// </summary>
        internal static string STF_lblText1 {
            get {
                return ResourceManager.GetString("STF_lblText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Klient vymáhá závazky od nejbližších zákazníků pouze v hotovosti a provádí platby nejbližším dodavatelům pouze v hotovosti..
        /// </summary>
        internal static string STF_lblText2 {
            get {
                return ResourceManager.GetString("STF_lblText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný K datu vyhotovení analýzy byla uhrazena objednávka Y zákazníkem XXX v plné výši. Proti dodavateli Z budeme mít další objednávku v EUR v celkové výši XXX Kč..
        /// </summary>
        internal static string STF_lblText3 {
            get {
                return ResourceManager.GetString("STF_lblText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Total cash flow.
        /// </summary>
        internal static string STF_lblTotalCashFlow {
            get {
                return ResourceManager.GetString("STF_lblTotalCashFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Měna.
        /// </summary>
        internal static string STF_lblUnit {
            get {
                return ResourceManager.GetString("STF_lblUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Závěrečné doporučení.
        /// </summary>
        internal static string Summary_lblAnalysisAssessment {
            get {
                return ResourceManager.GetString("Summary_lblAnalysisAssessment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný  Pregrading Banky:.
        /// </summary>
        internal static string Summary_lblPregrading {
            get {
                return ResourceManager.GetString("Summary_lblPregrading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Risk classification.
        /// </summary>
        internal static string Summary_lblRating {
            get {
                return ResourceManager.GetString("Summary_lblRating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Celkové vyhodnocení.
        /// </summary>
        internal static string Summary_lblSummary {
            get {
                return ResourceManager.GetString("Summary_lblSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný MATRIX KO kritérií: klasická / VOLITELNÉ.
        /// </summary>
        internal static string Summary_lblTestKO {
            get {
                return ResourceManager.GetString("Summary_lblTestKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Not Applicable.
        /// </summary>
        internal static string Summary_Result_NA {
            get {
                return ResourceManager.GetString("Summary_Result_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nebylo vyhodnoceno.
        /// </summary>
        internal static string Summary_Result_NotEvaluate {
            get {
                return ResourceManager.GetString("Summary_Result_NotEvaluate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Simple structure.
        /// </summary>
        internal static string Summary_Result_Simple {
            get {
                return ResourceManager.GetString("Summary_Result_Simple", resourceCulture);
            }
        }
    }
}
