using System.Web.UI;

// Soubory vlozene do knihovny, ktere prvky nacitaji pres WebResource.axd.
[assembly: WebResource("NORSATIX.Isor.Web.UI.Controls.Scripts.DropDownList.js", "text/javascript")]
[assembly: WebResource("NORSATIX.Isor.Web.UI.Styles.DxControls_Editable.css", "text/css")]
[assembly: WebResource("NORSATIX.Isor.Web.UI.Styles.DxControls_ReadOnly.css", "text/css")]
[assembly: WebResource("NORSATIX.Isor.Web.UI.Images.alert-20.png", "image/png")]
[assembly: WebResource("NORSATIX.Isor.Web.UI.Images.alert-24.png", "image/png")]
