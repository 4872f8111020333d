/*
 * Shows a limit's current values next to those of its history limit and lists its questions in a
 * grid that colours each answer by whether it changed. Show must be called by the hosting page,
 * since Page_Load does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI.Controls;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_H_OtazkyLimit : System.Web.UI.UserControl
  {

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    public void Show(Limit limit)
    {
      
      // A null HistoryLimitId is looked up as id 0; when no old limit comes back, the history
      // values stay unset.
      Limit oldLimit = Limit.GetForId(limit.HistoryLimitId ?? 0);

      #region Bind Limit
      if (oldLimit != null)
      {
        tbLimit.HistoryValue = oldLimit.CastkaMena;
        tbMaturita.HistoryValue = oldLimit.Maturita ?? string.Empty;
        tbNazev.HistoryValue = oldLimit.Nazev;
        tbSeznam.HistoryValue = oldLimit.PartnersLF;
      }

      tbLimit.ActualValue = limit.CastkaMena;
      tbNazev.ActualValue = limit.Nazev;
      tbMaturita.ActualValue = limit.Maturita ?? string.Empty;
      tbSeznam.ActualValue = limit.PartnersLF;

      #endregion

      // The question rows are built from both limits and bound to the grid, which calls
      // gvOtazky_RowDataBound for each row.
      List<OtazkaLimitH> otazkaLimitHs = OtazkaLimitH.GetList(oldLimit, limit);
      gvOtazky.DataSource = otazkaLimitHs;
      gvOtazky.DataBind();
    }
    protected void gvOtazky_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      if (e.Row.RowType == DataControlRowType.DataRow)
      {
        OtazkaLimitH otazkaLimitH = e.Row.DataItem as OtazkaLimitH;
        if (otazkaLimitH != null)
        {
          // Cells are picked by index, so column order matters: cell 3 is always light green, and
          // cell 4 turns peach when the new answer differs from the old one.
          e.Row.Cells[3].BackColor = Color.FromArgb(193, 255, 193); 
          if (otazkaLimitH.OdpovedNew != otazkaLimitH.OdpovedOld)
          {
            e.Row.Cells[4].BackColor = Color.FromArgb(255, 218, 185); 
          }
          else
          {
            e.Row.Cells[4].BackColor = Color.FromArgb(193, 255, 193);
          }
        }
      }
    }
  }
}
