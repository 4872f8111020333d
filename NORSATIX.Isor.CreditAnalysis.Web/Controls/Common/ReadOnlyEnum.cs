namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Common
{
  /// <summary>
  /// Hlavní zúžení
  /// </summary>
  public enum CaTab
  {
    /// <summary>
    /// Základní informace
    /// </summary>
    Detail,
    /// <summary>
    /// CT
    /// </summary>
    CTInfo,
    /// <summary>
    /// Analýza
    /// </summary>
    Analysis,
    /// <summary>
    /// Doporučeni
    /// </summary>
    Recommendation,
    /// <summary>
    /// Grafy
    /// </summary>
    Charts
  }

  /// <summary>
  /// Typ akce
  /// </summary>
  public enum CaAction
  {
    /// <summary>
    /// Zadna
    /// </summary>
    None,
    /// <summary>
    /// Cteni
    /// </summary>
    Read,
    /// <summary>
    /// Upravy
    /// </summary>
    Modify
  }
  /// <summary>
  /// Vedlej
  /// </summary>
  public enum CaSubTab
  {
    /// <summary>
    /// Zadna
    /// </summary>
    None,
    /// <summary>
    /// _ jednoduche_ atributy
    /// </summary>
    Simple_Attributes,
    /// <summary>
    /// _ jednoduche_ cuttoff
    /// </summary>
    Simple_CuttOff,
    /// <summary>
    /// _ jednoduche_ redflags
    /// </summary>
    Simple_RedFlags,
    /// <summary>
    /// _ jednoduche _ summary
    /// </summary>
    Simple_Summary,
    /// <summary>
    /// _jednoduche_ atachments
    /// </summary>
    Simple_Attachments,

    #region STANDARD
    /// <summary>
    /// _standard_ branch
    /// </summary>
    Standard_Branch,
    /// <summary>
    /// _standard_ jejich strukturu
    /// </summary>
    Standard_ProperitaryStructure,
    /// <summary>
    /// _standard_ managent
    /// </summary>
    Standard_Management,
    /// <summary>
    /// _standard_ zákazníky
    /// </summary>
    Standard_Customers,
    /// <summary>
    /// _standard_ dodavatele
    /// </summary>
    Standard_Suppliers,
    /// <summary>
    /// _standard_ finanacni instituce
    /// </summary>
    Standard_FinInstitutions,
    /// <summary>
    /// _standard_  finanacni situaci aktuální
    /// </summary>
    Standard_FinSituactionActual,
    /// <summary>
    /// _standard_  finanacni situaci budoucí - q.n.
    /// </summary>
    Standard_FinSituationFuture_Qn,
    /// <summary>
    /// _standard_  finanacni situaci budoucí - střednědobou
    /// </summary>
    Standard_FinSituationFuture_Stf,
    /// <summary>
    /// _standard_  finanacni situaci budoucí - dlouhodobou
    /// </summary>
    Standard_FinSituationFuture_Ltf,
    /// <summary>
    /// _standard_ attachementy
    /// </summary>
    Standard_Attachments,
    #endregion
  }
}
