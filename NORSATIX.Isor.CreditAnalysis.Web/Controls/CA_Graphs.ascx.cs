/*
 * Shows one chart per questionnaire type for an analysis folder and exports those charts to a PDF
 * download. The folder id comes from the query string and loads the folder object once per control
 * instance; its IdCAExtDoc is the document id that the validity checks and chart URLs use. For
 * each of the eight entries in Validation.QN_TYPES, a valid questionnaire gets a chart image and
 * an invalid one gets a no-data panel whose link opens that questionnaire for editing.
 * ExportCharts lays out the same eight slots as a two-row table, prints it to a PDF file and
 * streams that file back. Clicking a chart or a link redirects through SelectQuestionnaire with
 * the chosen type and mode.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Common.Pdf;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Dotazniky.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
	public partial class CA_Graphs : CA_BaseControl, ICAControl
	{
		/// <summary>
		/// Filled on first use of Folder and reused for the rest of this control instance, so the
		/// folder is constructed at most once per request.
		/// </summary>
		cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder folder;

		#region Load

		public void FirstShow(bool canModify)
		{			
			// The canModify argument does not affect this control; every call reloads all eight
			// chart slots.
			LoadCharts();
		}

		/// <summary>
		/// Slot i (img i, pan i, lbl i) always pairs with Validation.QN_TYPES[i], so the order of
		/// QN_TYPES sets which chart lands in which place.
		/// </summary>
		protected void LoadCharts()
		{
			// Runs first so each lblX no-data caption is set whether or not its panel ends up
			// visible.
			LoadResources();

			// The image and the no-data panel are mutually exclusive: each branch shows one and
			// hides the other.
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[0]))
			{
				img0.ImageUrl = GetChartUrl(0);
				img0.Visible = true;
				pan0.Visible = false;
			}
			else
			{
				img0.Visible = false;
				pan0.Visible = true;
				// The link shows the questionnaire title; lbl0_Click opens this type in edit mode.
				lbl0.Text = GetQuestionnaireName(Validation.QN_TYPES[0]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[1]))
			{
				img1.ImageUrl = GetChartUrl(1);
				img1.Visible = true;
				pan1.Visible = false;
			}
			else
			{
				img1.Visible = false;
				pan1.Visible = true;
				lbl1.Text = GetQuestionnaireName(Validation.QN_TYPES[1]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[2]))
			{
				img2.ImageUrl = GetChartUrl(2);
				img2.Visible = true;
				pan2.Visible = false;
			}
			else
			{
				img2.Visible = false;
				pan2.Visible = true;
				lbl2.Text = GetQuestionnaireName(Validation.QN_TYPES[2]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[3]))
			{
				img3.ImageUrl = GetChartUrl(3);
				img3.Visible = true;
				pan3.Visible = false;
			}
			else
			{
				img3.Visible = false;
				pan3.Visible = true;
				lbl3.Text = GetQuestionnaireName(Validation.QN_TYPES[3]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[4]))
			{
				img4.ImageUrl = GetChartUrl(4);
				img4.Visible = true;
				pan4.Visible = false;
			}
			else
			{
				img4.Visible = false;
				pan4.Visible = true;
				lbl4.Text = GetQuestionnaireName(Validation.QN_TYPES[4]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[5]))
			{
				img5.ImageUrl = GetChartUrl(5);
				img5.Visible = true;
				pan5.Visible = false;
			}
			else
			{
				img5.Visible = false;
				pan5.Visible = true;
				lbl5.Text = GetQuestionnaireName(Validation.QN_TYPES[5]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[6]))
			{
				img6.ImageUrl = GetChartUrl(6);
				img6.Visible = true;
				pan6.Visible = false;
			}
			else
			{
				img6.Visible = false;
				pan6.Visible = true;
				lbl6.Text = GetQuestionnaireName(Validation.QN_TYPES[6]);
			}

			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[7]))
			{
				img7.ImageUrl = GetChartUrl(7);
				img7.Visible = true;
				pan7.Visible = false;
			}
			else
			{
				img7.Visible = false;
				pan7.Visible = true;
				lbl7.Text = GetQuestionnaireName(Validation.QN_TYPES[7]);
			}
		}

		protected void LoadResources()
		{
			btnPrintCharts.Text = GetLocalizedString("Btn_PrintCharts");
			btnPrint.Text = GetLocalizedString("Btn_Print");
			// All eight no-data captions share one localized string.
			lblX0.Text = lblX1.Text = lblX2.Text = lblX3.Text = lblX4.Text =
				lblX5.Text = lblX6.Text = lblX7.Text = GetLocalizedString("Charts_lblNoData");
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			
		}

		#endregion

		#region PostData

		public long IdFolderX
		{
			get 
			{ 
				// A missing IdFolder gives 0, which is then passed to the folder constructor. A
				// present but non-numeric value makes Convert.ToInt64 throw FormatException.
				if(Request.QueryString["IdFolder"] != null)
				{
					return Convert.ToInt64(Request.QueryString["IdFolder"]);
				}
				else return 0;
			}
		}

		public long IdDocument
		{
			get
			{
				// Reading this loads the folder on first access, so the first chart check triggers
				// the database load.
				return Folder.IdCAExtDoc;
			}
		}

		public cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder Folder
		{
			get
			{
				if (folder == null)
				{
					LoadFolder();
				}
				return folder;
			}
		}

		private void LoadFolder()
		{
			folder = new cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder(cz.belletix.isor.Frame.Db.GetConnectionDB(), cz.belletix.isor.Frame.Db.GetConnectionWF(), IdFolderX);
		}

		#endregion

		#region Print

		public string ConvertRelativeUrlToAbsoluteUrl(string relativeUrl)
		{
			string absoluteUrl = Request.IsSecureConnection ? "https://" : "http://";
			absoluteUrl += Request.Url.Authority;
			absoluteUrl += ResolveUrl(relativeUrl);
			return absoluteUrl;
		}

		/// <summary>
		/// Builds table markup with 4 columns at 25 each. Row one holds QN_TYPES 0 to 3 and row two
		/// holds 4 to 7, and each cell holds either a chart image scaled to 50 or the questionnaire
		/// title plus the no-data text. It then hands the markup to Tabulka and PDFDokument and
		/// writes the resulting file to the response.
		/// </summary>
		protected void ExportCharts()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<table cols=\"4\" colwidths=\"25,25,25,25\" width=\"75\">");

			// RADEK1
			sb.Append("<tr>");
			// Read once and reused for every no-data cell.
			string noDataText = GetLocalResourceObject("lblNoData.Text").ToString();
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[0]))
			{
				// Chart URLs are made absolute because the PDF builder receives them as plain
				// strings outside the page.
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(0)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[0]), noDataText);
			}
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[1]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(1)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[1]), noDataText);
			}
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[2]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(2)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[2]), noDataText);
			}
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[3]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(3)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[3]), noDataText);
			}
			sb.Append("</tr>");

			// RADEK2
			sb.Append("<tr>");
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[4]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(4)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[4]), noDataText);
			}
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[5]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(5)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[5]), noDataText);
			}
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[6]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(6)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[6]), noDataText);
			}
			if (Validation.IsValidQuestionnaire(IdDocument, Validation.QN_TYPES[7]))
			{
				sb.AppendFormat("<td><obrazek url=\"{0}\" scalex=\"50\" scaley=\"50\"/></td>", ConvertRelativeUrlToAbsoluteUrl(GetChartUrl(7)));
			}
			else
			{
				sb.AppendFormat("<td fontSize=\"11\" align=\"center\"><b>{0}</b> - {1}</td>", GetQuestionnaireName(Validation.QN_TYPES[7]), noDataText);
			}
			sb.Append("</tr>");

			sb.Append("</table>");

			// tady provede grafy do PDF, protoze canvas podporuji jen firefox, chrome, opera
			// a vsem ostatnim prohlizecum se grafy nezobrazi

			Guid g = Guid.NewGuid();
			string path = Common.ConfigurationSettings.PdfFolder;
			// Makes sure the file name is joined with a separator: a folder setting "D:\pdf"
			// becomes "D:\pdf\" before the GUID name is appended.
			if (!path.EndsWith("\\"))
			{
				path += "\\";
			}
			// A fresh GUID per export keeps simultaneous exports from writing to the same file.
			path += g.ToString("D") + ".pdf";

			PDFDokument doc = new PDFDokument(path,  true, "LANDSCAPE", "", "", true);
			Tabulka tab = new Tabulka(sb.ToString(), 0);
			doc.PridejTabulku(tab);
			doc.Print(null, null, null, null);

			// If printing produced no file, nothing is sent and the postback finishes normally.
			if (System.IO.File.Exists(path))
			{
				System.IO.FileInfo fi = new System.IO.FileInfo(path);				
				Response.Clear();
				// The download is always named grafy.pdf, whatever the GUID file name on disk.
				Response.AddHeader("Content-Disposition", string.Format("attachment; filename={0}", "grafy.pdf"));
				Response.AddHeader("Content-Length", fi.Length.ToString());
				Response.ContentType = "application/octet-stream";
				Response.WriteFile(fi.FullName);
				// Ends the request after the file is written, so no page markup is appended to the
				// PDF bytes.
				Response.End();
			}
		}

		#endregion

		protected string GetQuestionnaireName(string type)
		{
			// An unknown type code returns an empty title, leaving the slot's link text blank.
			Templatequestionnaire tq = TemplateQuestionnaireBll.GetByCode(type);
			if(tq != null)
			{
				return tq.Title;
			}
			return string.Empty;
		}

		/// <summary>
		/// vraci url pro graf
		/// pripoji current time, jako trik proti cachovani
		/// </summary>
		protected string GetChartUrl(int type)
		{
			// The document id (IdDocument), not IdFolderX, is sent as the IdFolder parameter. The
			// tick count makes every call produce a different URL, for example
			// "...&Type=3&hash=<ticks>".
			return string.Format("~/app/CreditAnalysis/Charts.ashx?IdFolder={0}&Type={1}&hash={2}", 
				IdDocument, type, DateTime.Now.Ticks.ToString());
		}

		protected void btnPrintCharts_Click(object sender, EventArgs e)
		{
			ExportCharts();
		}

		/// <summary>
		/// Copies the MainFrame parameters and adds any query-string key they lack, so existing
		/// frame values win over the query string. It then sets QN and reloads the main page. For
		/// example, type T with edit=true yields QN "T__m" and edit=false yields "T__r".
		/// </summary>
		public void SelectQuestionnaire(string type, bool edit)
		{
			MainFrame mf = this.FindFirstParentOfType<MainFrame>();
			cz.belletix.isor.Utils.AppUrlParameters p = mf.GetParams();

			foreach (string key in Request.QueryString.Keys)
			{
				if (!p.ContainsKey(key))
				{
					p.AddParameter(key, Request.QueryString[key]);
				}
			}

			string QN = string.Format("{0}__{1}", type, edit? "m" : "r");

			if(p.ContainsKey("QN"))
			{
				p["QN"] = QN;
			}
			else
			{
				p.AddParameter("QN", QN);
			}
			// Passing false lets the current request finish instead of being aborted at the
			// redirect.
			Response.Redirect(MainFrame.PgUrl + "?" + p.GetUrlParamString(), false);
		}

		/// <summary>
		/// The no-data links open a questionnaire in edit mode; the chart images in img_Click open
		/// it read-only.
		/// </summary>
		protected void lbl0_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[0], true);
		}

		protected void lbl1_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[1], true);
		}

		protected void lbl2_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[2], true);
		}

		protected void lbl3_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[3], true);
		}

		protected void lbl4_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[4], true);
		}

		protected void lbl5_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[5], true);
		}

		protected void lbl6_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[6], true);
		}

		protected void lbl7_Click(object sender, EventArgs e)
		{
			SelectQuestionnaire(Validation.QN_TYPES[7], true);
		}

		/// <summary>
		/// The sender must be an ImageButton whose CommandArgument parses to an index 0 to 7 into
		/// QN_TYPES; anything else throws.
		/// </summary>
		protected void img_Click(object sender, ImageClickEventArgs e)
		{
			ImageButton btn = sender as ImageButton;
			int index = Convert.ToInt32(btn.CommandArgument);
			SelectQuestionnaire(Validation.QN_TYPES[index], false);
		}

		/// <summary>
		/// Empty: the chart view keeps no editable state to save, cancel or switch.
		/// </summary>
		public void ProcessSave()
		{
		}

		public void ProcessBack()
		{
		}

		public void ProcessChange()
		{
		}

		protected void btnPrint_Click(object sender, EventArgs e)
		{
			// Unlike the chart URLs, this passes the folder id from the query string.
			Response.Redirect(string.Format("{0}app/CreditAnalysis/Export.ashx?IdFolder={1}", cz.belletix.isor.Utils.Util.AppPathWithSlash(), IdFolderX), false);
		}
	}
}
