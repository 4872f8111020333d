namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Typ ovladaciho prvku otazky (RadioButtonList, RadioButtonListText, TitRadekRBtnVertArea, TextBox).
    /// </summary>
    public class Controlitem
    {
        public long Idcontrolitem { get; set; }
        public string Code { get; set; }
    }
}
