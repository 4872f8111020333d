using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
  [Serializable]
  [XmlRoot("Supervize")]
  public class SupervizeSerializable
  {
    public long? ZajisteniId;
    public DateTime? DatumOvereni;
    public string KodDokladu;
    public long? IdDokladu;
    public long? IdUzivatele;
    public long? ObvyklaCena;
    public long? ObvyklaCenaBudouci;
    public long? ObvyklaCenaBudouciMin;
    public string PodminkyPlatnostiCeny;
    public int? VhodnostZastavyId;
    public string VhodnostZastavy_Kod;
    public long? VerzeKarty;
    public int? Diskont;


    /// <summary>
    /// XmlSerializer needs a public parameterless constructor.
    /// </summary>
    public SupervizeSerializable()
    {
    }

    public SupervizeSerializable(Supervize sup)
      : this()
    {
      NamapujSupervizi(sup);
    }

    /// <summary>
    /// pro serializaci
    /// </summary>
    /// <param name="obj"></param>
    private void NamapujSupervizi(Supervize obj)
    {

      // Fields are copied one by one into public fields, so the XML shape does not depend on how
      // Supervize itself is built.
      ZajisteniId = obj.ZajisteniId;
      DatumOvereni = obj.DatumOvereni;
      KodDokladu = obj.KodDokladu;
      IdDokladu = obj.IdDokladu;
      IdUzivatele = obj.IdUzivatele;
      ObvyklaCena = obj.ObvyklaCena;
      ObvyklaCenaBudouci = obj.ObvyklaCenaBudouci;
      ObvyklaCenaBudouciMin = obj.ObvyklaCenaBudouciMin;
      PodminkyPlatnostiCeny = obj.PodminkyPlatnostiCeny;
      VhodnostZastavyId = obj.VhodnostZastavyId;
      // When obj.VhodnostZastavy is not set, the Kod stays null.
      VhodnostZastavy_Kod = obj.VhodnostZastavy?.Kod;
      VerzeKarty = obj.VerzeKarty;
      Diskont = obj.Diskont;
    }
  }

  /// <summary>
  /// předek pro return value webových služeb
  /// </summary>
  public class ReturnValueBase
  {
    /// <summary>
    /// Derived return types add their payload. ErrorDescription carries the failure text that goes
    /// with ReturnValue.
    /// </summary>
    public string ReturnValue { get; set; }

    public string ErrorDescription { get; set; }
  }

  /// <summary>
  /// return value 
  /// pro webovou sluzbu "RefreshWebService" a jeji rozhrani
  /// </summary>
  public class RefreshWebServiceReturnValue : ReturnValueBase
  {
    public Zajisteni Zajisteni { get; set; }

    public List<KeyValuePair<string, string>> DynamickeAtributy { get; set; }
  }

  /// <summary>
  /// return value 
  /// pro webovou sluzbu "UpdateWebService" a jeji rozhrani
  /// </summary>
  public class UpdateWebServiceReturnValue : ReturnValueBase
  { }

  /// <summary>
  /// return value 
  /// pro collect limits
  /// </summary>
  public class CollLimitsRetVal : ReturnValueBase
  {
    public List<long> seznamPuvodnichIdZajisteni { get; set; }
    public List<long> seznamAktualnichIdZajisteni { get; set; }
  }

  /// <summary>
  /// struktura s zajisteni + limity dluznika; kvuli Axis mela byt public
  /// </summary>
  public struct CollLimitsZajisteniLimityDluznici
  {
    public long IdZajisteni { get; set; }
    public List<LimitDluznik> LimityDluznici { get; set; }
    public override string ToString()
    {
      // LimityDluznici has to be assigned before this is called. A default struct leaves it null,
      // and Count then throws.
      return $"CollLimitsZajisteniLimityDluznici{{IdZajisteni:{IdZajisteni}/LimityDluzniciCnt:{LimityDluznici.Count}}}";
    }
  }

  /// <summary>
  /// struktura s zajisteniID + list (of id_partneri) limity dluznika; kvuli Axis mela byt public
  /// </summary>
  public struct CollLimitsZajisteniLimityDluzniciSimple
  {
    public long IdZajisteni { get; set; }
    public List<long> LimityDluznici { get; set; }
  }
}
