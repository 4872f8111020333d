/*
 * Filter panel for movable property: four text criteria, a category dropdown and a subcategory
 * radio list filled from ZajisteniBll code lists. Categories depend on the collateral type and
 * subcategories on the selected category, so categories have to be bound before subcategories can
 * be loaded. GetData turns the chosen subcategory into mobile or stationary flags on
 * ZajisteniFiltr, and BindFiltr reverses this through ZjistiZFiltruIdPodkategorie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
	public partial class KZ_Filtr_VecMovita : KZ_Filtr_AppUserControl<Movitost>
	{
		public override void GetData(ref Movitost entity)
		{
		}

		#region Events
		/// <summary>
		/// A change of category reloads the subcategories for the newly selected value.
		/// </summary>
		protected void ddlKategorie_onselectedindexchanged(object sender, EventArgs e)
		{
			BindSubKategorie();
		}

		protected void Page_Load( object sender, EventArgs e )
		{
		}
		#endregion

		#region Public methods
		/// <summary>
		/// When the type has no categories, the subcategories are cleared so none are left over
		/// from an earlier type.
		/// </summary>
		public void RebindKategorie( SkupinyZajisteni_Typy typZajisteni )
		{
			var bindedAny = BindKategorie( typZajisteni );
			if( bindedAny )
				BindSubKategorie();
			else
				rbPodkategorie.Items.Clear();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// A list with zero or one entries counts as nothing to choose, so the method returns
		/// false. With two entries the list is bound with no preselection. With three or more, the
		/// given category is preselected, or PredselektujSkupinuZajisteni when none is given.
		/// </summary>
		private bool BindKategorie( SkupinyZajisteni_Typy typZajisteni, KategorieMovitosti? kategorie = null )
		{
			List<Ciselnik_KategorieMovitosti> list =
				ZajisteniBll.GetList_Ciselnik_KategorieMovitosti_Podle_IdTypuZajisteni( cz.belletix.isor.Frame.Db.GetConnectionDB(),
				( int )typZajisteni, "", base.CodeLanguage );

			if( list == null || list.Count <= 1 )
			{
				ddlKategorie.Items.Clear();
				SetScreenMode( ddlKategorie, KZ_ScreenMode.View ); //třída (kategorie) by mela byt z nějakého důvodu stále viditelná!!
				return false;
			}
			else
			{
				ddlKategorie.DataSource = list;
				ddlKategorie.DataValueField = "Id";
				ddlKategorie.DataTextField = "DisplayField";
				ddlKategorie.DataBind();

				// pokud jsou tam "<Vyberte hodnotu>" a "<Bez omezení>" -> položky předvolit
				if( list.Count > 2 )
				{
					this.SelectCiselnikDdlValue<Ciselnik_KategorieMovitosti>( ddlKategorie,
						kategorie.HasValue ? ( int )kategorie : ( int )KategorieMovitosti.PredselektujSkupinuZajisteni );
				}
				return true;
			}
		}

		private void BindSubKategorie()
		{
			// Int32.Parse throws on an empty selection, so callers must make sure a category is
			// selected first.
			List<Ciselnik_Podkategorie> list = ZajisteniBll.GetList_Ciselnik_PodkategorieMovitosti_Podle_IdKategorieMovitosti( cz.belletix.isor.Frame.Db.GetConnectionDB(),
				Int32.Parse( ddlKategorie.SelectedValue ), "&lt;bez omezení&gt;", base.CodeLanguage );

			// A single returned entry is treated as no subcategories, so the radio list ends up
			// empty with SelectedIndex -1.
			if( list.Count == 1 )
				list.Clear();

			rbPodkategorie.DataSource = list;
			rbPodkategorie.DataValueField = "Id";
			rbPodkategorie.DataTextField = "DisplayField";
			rbPodkategorie.DataBind();

			if( list != null && list.Count > 0 )
				rbPodkategorie.SelectedIndex = 0;
			else
				rbPodkategorie.SelectedIndex = -1;
		}

		#endregion

		#region override

		/// <summary>
		/// The entity argument is not used; all categories are loaded with no filter by type.
		/// </summary>
		public override void Bind( Movitost entity )
		{
			ddlKategorie.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_KategorieMovitosti>( cz.belletix.isor.Frame.Db.GetConnectionDB(), null, null, "", true,
				base.CodeLanguage );
			ddlKategorie.DataValueField = "Id";
			ddlKategorie.DataTextField = "DisplayField";
			ddlKategorie.DataBind();
		}

		public override void GetData( ref ZajisteniFiltr filtr )
		{
			filtr.VecMovitaOznaceni = tbOznaceni.Text == "" ? null : tbOznaceni.Text;
			filtr.VecMovitaTyp = tbTyp.Text == "" ? null : tbTyp.Text;
			filtr.VecMovitaInventarniCislo = tbInventarniCislo.Text == "" ? null : tbInventarniCislo.Text;
			filtr.VecMovitaVyrobniCislo = tbVyrobniCislo.Text == "" ? null : tbVyrobniCislo.Text;

			// If the radio list has no selection, TryParse leaves 0, which falls to the default
			// case. Flags are only ever set to true, so any value already in filtr is kept.
			Int32 pre = 0;
			Int32.TryParse( rbPodkategorie.SelectedValue, out pre );

			switch( pre )
			{
				case ( Int32 )Podkategorie_MOVITOST.MOBILNI:
					filtr.VecMovitaMobilni = true;
					break;
				case ( Int32 )Podkategorie_MOVITOST.STACIONARNI:
					filtr.VecMovitaStacionarni = true;
					break;
				default:
					break;
			}

			//pokud kategorie nenastaveno -> poslat null
			if( ( ddlKategorie.SelectedValue != null ) && ( ddlKategorie.SelectedValue != "" ) )
				filtr.VecMovitaKategorieId = Convert.ToInt64( ddlKategorie.SelectedValue );
			else
				filtr.VecMovitaKategorieId = null;
		}

		/// <summary>
		/// Maps the flags back to a subcategory id. If both flags are true, STACIONARNI wins
		/// because it is checked second; if neither is true, the result is null.
		/// </summary>
		private Int32? ZjistiZFiltruIdPodkategorie( ZajisteniFiltr filtr )
		{
			var nIdPodkategorie = ( Int32? )null;
			if( filtr.VecMovitaMobilni != null )
			{
				if( ( bool )filtr.VecMovitaMobilni )
					nIdPodkategorie = ( Int32? )Podkategorie_MOVITOST.MOBILNI;
			}
			if( filtr.VecMovitaStacionarni != null )
			{
				if( ( bool )filtr.VecMovitaStacionarni )
					nIdPodkategorie = ( Int32? )Podkategorie_MOVITOST.STACIONARNI;
			}
			return nIdPodkategorie;
		}

		public void BindFiltr( ZajisteniFiltr filtr )
		{
			tbOznaceni.Text = filtr.VecMovitaOznaceni;
			tbTyp.Text = filtr.VecMovitaTyp;
			tbInventarniCislo.Text = filtr.VecMovitaInventarniCislo;
			tbVyrobniCislo.Text = filtr.VecMovitaVyrobniCislo;

			// Categories are rebound for the stored type with the stored category as the
			// preselection, which applies only when the list has more than two entries.
			if( filtr.VecMovitaKategorieId != null )
				BindKategorie( ( SkupinyZajisteni_Typy )( Int32 )filtr.TypZajisteniId, ( KategorieMovitosti? )( Int32 )filtr.VecMovitaKategorieId );

			// Subcategories are rebound even when no category was restored, relying on whatever
			// ddlKategorie already holds; with no selected category they are cleared.
			if( !string.IsNullOrEmpty( ddlKategorie.SelectedValue ) )
				BindSubKategorie();
			else
				rbPodkategorie.Items.Clear();
			// The subcategory is restored after the radio list has been rebound; setting it
			// earlier would be undone by the DataBind.
			var nIdPodkategorie = ZjistiZFiltruIdPodkategorie( filtr );
			if( nIdPodkategorie != null )
				rbPodkategorie.SelectedValue = nIdPodkategorie.ToString();
		}
		#endregion



	}
}
