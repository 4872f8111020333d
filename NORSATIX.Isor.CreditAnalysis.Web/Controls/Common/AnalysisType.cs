namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Common
{
  /// <summary>
  /// Typ analýzy 
  /// </summary>
  public enum AnalysisType
  {
    /// <summary>
    /// simple
    /// </summary>
    Simple,

    /// <summary>
    /// standard/extended
    /// </summary>
    StandardExtended
  }
}
