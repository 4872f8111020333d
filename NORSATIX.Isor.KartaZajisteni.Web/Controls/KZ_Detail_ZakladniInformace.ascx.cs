/*
 * Shows the basic-information section of a collateral record and its kind-specific detail. The
 * record's group and type choose which child detail control is visible; only one kind-specific
 * child is ever shown, or none. Bind resolves the control type from SkupinaZajisteniId and
 * TypZajisteniId, applies visibility through ShowControlsBy, then loads the record into the
 * matching child. The MIDAS edit and view children and the realized-value child are bound for
 * every kind. GetData copies edits back by checking the entity's runtime class, and SetScreenMode
 * switches the edit and view placeholders and passes the mode on to the children.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_ZakladniInformace : KZ_AppUserControl<Zajisteni>
	{
		#region Properties

		/// <summary>
		/// OnPreRender casts this to KZ_Detail on a first load, so it must be set to a KZ_Detail
		/// before then; a null value or another control type throws.
		/// </summary>
		public KZ_AppUserControl<Zajisteni> ParentIsorControl;

		#endregion

		#region Events

		protected void Page_Load( object sender, EventArgs e )
		{
			// The property child gets the page frame on every load, postbacks included.
			kz_detail_nemovitost.mMainFrame = mMainFrame;
			BindCiselniky();
		}

		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );

			// Only the first load of an existing record collapses the panel; new records stay
			// open. Running at PreRender lets this override an IsHidden = false set earlier in the
			// same request, for example by SetScreenMode(Edit).
			if( !IsPostBack && !( ( KZ_Detail )ParentIsorControl ).IsNew )
			{
				HideZakladniInformace();
			}
		}

		#endregion

		#region Public methods

		public void HideZakladniInformace()
		{
			shPanel.IsHidden = true;
		}

		/// <summary>
		/// The two placeholders are mutually exclusive, so any mode other than Edit shows the view
		/// placeholder. Only Edit opens the panel; View leaves it open or collapsed as it already
		/// was.
		/// </summary>
		public void SetScreenMode( KZ_ScreenMode screenMode )
		{
			this.phEditace.Visible = screenMode == KZ_ScreenMode.Edit;
			this.phPohled.Visible = screenMode != KZ_ScreenMode.Edit;
			kz_detail_financnizajisteni.SetScreenMode( screenMode );
			kz_detail_nemovitost.SetScreenMode( screenMode );
			kz_detail_pohledavky.SetScreenMode( screenMode );
			kz_detail_pojisteni.SetScreenMode( screenMode );
			kz_detail_smenky.SetScreenMode( screenMode );
			kz_detail_vecimovite.SetScreenMode( screenMode );
			kz_detail_zaruka.SetScreenMode( screenMode );
			kz_detail_ostatni.SetScreenMode( screenMode );
			kz_detail_zakladniinformace_realizovanahodnota.SetScreenMode( screenMode );

			if( screenMode == KZ_ScreenMode.Edit )
			{
				shPanel.IsHidden = false;
			}
		}

		public void RebindKategorie( SkupinyZajisteni_Typy typZajisteni )
		{
			// Only the movable-property child depends on the type, and both extra arguments are
			// passed as null.
			kz_detail_vecimovite.RebindKategorie( typZajisteni, null, null );
		}
		public void EnableKategorieDropdownList()
		{
			kz_detail_vecimovite.EnableKategorieDropdownList();
		}

		/// <summary>
		/// Zobrazí všechny controly dle skupiny a typu zajištění do kterého patří.
		/// </summary>
		/// <param name="typControlu"></param>
		/// <param name="typZajisteni"></param>
		/// <param name="skupina"></param>
		public void ShowControlsBy( KZ_ControlType typControlu, SkupinyZajisteni_Typy typZajisteni, SkupinyZajisteni skupina )
		{
			// This runs for every kind, not only OstatniZajisteni, because the type is passed as
			// its numeric value.
			kz_detail_ostatni.SetControlsVisibilityByType( ( long )typZajisteni );

			kz_detail_financnizajisteni.Visible = typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry ||
															 typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList ||
															 typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU ||
															 typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku ||
															 typControlu == KZ_ControlType.FinancniZajisteni_Ostatni;

			kz_detail_nemovitost.Visible = typControlu == KZ_ControlType.Nemovitost;

			kz_detail_pohledavky.Visible = typControlu == KZ_ControlType.Pohledavka;

			// The receivables subfields are set for the given type even when the receivables child
			// itself is hidden.
			kz_detail_pohledavky.SetOdberatelVisiblity( typZajisteni );
			kz_detail_pohledavky.SetZapsanoVRegistruVisiblity( typZajisteni );

			kz_detail_pojisteni.Visible = typControlu == KZ_ControlType.Pojisteni;

			kz_detail_smenky.Visible = typControlu == KZ_ControlType.Smenka_Avaliste ||
														 typControlu == KZ_ControlType.Smenka_Vystavce;

			kz_detail_vecimovite.Visible = typControlu == KZ_ControlType.Movitost;

			kz_detail_zaruka.Visible = typControlu == KZ_ControlType.ZarukaRuceni_BankovniZaruka ||
														 typControlu == KZ_ControlType.ZarukaRuceni_Ruceni ||
														 typControlu == KZ_ControlType.ZarukaRuceni_Spoludluznik ||
														 typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni ||
														 typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona ||
														 typControlu == KZ_ControlType.ZarukaRuceni_FinancniZaruka;

			kz_detail_financnizajisteni.ShowControlsBy( typControlu );
			kz_detail_financnizajisteni.SetZapsanoVRegistruVisiblity( typZajisteni );

			kz_detail_zaruka.ShowControlsBy( typControlu );

			kz_detail_smenky.ShowControlsBy( typControlu );

			kz_detail_ostatni.Visible = typControlu == KZ_ControlType.OstatniZajisteni;

			// Visibility has to be set before this loop, because only visible IKZControl children
			// receive the type-selection callback; hidden kinds are skipped.
			var ctrls = this.FindControlsExt<IKZControl>();
			foreach( var ctrl in ctrls )
			{
				if( ctrl.Visible )
					( ( IKZControl )ctrl ).PerformActionAfterControlTypeSelection( typZajisteni, skupina );
			}

			// The MIDAS edit child is called directly, whatever its visibility.
			this.kz_detail_zakladniinformace_midas_editmod.PerformActionAfterControlTypeSelection( typZajisteni, skupina );

			// This walks up to the first KZ_Detail ancestor; if there is none, the
			// null-conditional call skips the notification.
			var detail = this.FindFirstParentOfType<KZ_Detail>();
			detail?.PerformActionAfterControlTypeSelection( typZajisteni, skupina );
		}

		/// <summary>
		/// Nastavi KodLA nemovitosti
		/// </summary>
		/// <param name="typZajisteniId"></param>
		/// <returns></returns>
		public Boolean SetKodLA( SkupinyZajisteni_Typy typZajisteniId )
		{
			// Returns true in every case; the actual work is done by the MIDAS edit child.
			this.kz_detail_zakladniinformace_midas_editmod.SetKodLA( typZajisteniId );
			return true;
		}

		public override void Bind( Zajisteni entity )
		{
			// Both ids are read with .Value, so Bind needs a non-null group and a non-null type,
			// or it throws.
			var typControlu = ControlTypeHelper.GetControlTypeBySkupinaATyp( ( SkupinyZajisteni )entity.SkupinaZajisteniId.Value, ( SkupinyZajisteni_Typy )entity.TypZajisteniId.Value );

			// Visibility and dependent subfields are prepared before any child is bound.
			ShowControlsBy( typControlu, ( SkupinyZajisteni_Typy )entity.TypZajisteniId.Value, entity.SkupinaZajisteniUI );
			SetKodLA( ( SkupinyZajisteni_Typy )entity.TypZajisteniId.Value );

			// financni zajisteni
			if( typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry ||
				typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList ||
				typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU ||
				typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku ||
				typControlu == KZ_ControlType.FinancniZajisteni_Ostatni )
			{
				kz_detail_financnizajisteni.Bind( entity );
			}

			//nemovitosti
			if( typControlu == KZ_ControlType.Nemovitost )
			{
				// Every child except the financial and guarantee children receives a downcast, so
				// the entity's runtime class must match the resolved control type or the cast
				// throws.
				kz_detail_nemovitost.Bind( ( Nemovitost )entity );
			}

			//pohledavky
			if( typControlu == KZ_ControlType.Pohledavka )
			{
				kz_detail_pohledavky.Bind( ( Pohledavka )entity );
			}

			//pojisteni
			if( typControlu == KZ_ControlType.Pojisteni )
			{
				kz_detail_pojisteni.Bind( ( Pojisteni )entity );
			}

			//smenky
			if( typControlu == KZ_ControlType.Smenka_Avaliste || typControlu == KZ_ControlType.Smenka_Vystavce )
			{
				kz_detail_smenky.Bind( ( Smenka )entity );
			}

			//movitost
			if( typControlu == KZ_ControlType.Movitost )
			{
				kz_detail_vecimovite.Bind( ( Movitost )entity );
			}

			if( typControlu == KZ_ControlType.ZarukaRuceni_BankovniZaruka ||
				typControlu == KZ_ControlType.ZarukaRuceni_Ruceni ||
				typControlu == KZ_ControlType.ZarukaRuceni_Spoludluznik ||
				typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni ||
				typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona ||
				typControlu == KZ_ControlType.ZarukaRuceni_FinancniZaruka )
			{
				kz_detail_zaruka.Bind( entity );
			}

			//ostatni zajisteni
			if( typControlu == KZ_ControlType.OstatniZajisteni )
			{
				kz_detail_ostatni.Bind( ( OstatniZajisteni )entity );
			}

			// These three children are bound for every kind.
			kz_detail_zakladniinformace_midas_editmod.Bind( entity );
			kz_detail_zakladniinformace_midas_viewmod.Bind( entity );
			kz_detail_zakladniinformace_realizovanahodnota.Bind( entity );
		}

		public override void GetData( ref Zajisteni entity )
		{
			// The MIDAS and realized-value data are read first, so if they change the group or
			// type ids, the control type below is resolved from the updated values.
			kz_detail_zakladniinformace_midas_editmod.GetData( ref entity );

			kz_detail_zakladniinformace_realizovanahodnota.GetData( ref entity );

			// Despite its name, this holds a KZ_ControlType. It is used only to catch
			// FinancniZajisteni_Ostatni and to confirm OstatniZajisteni; the other branches test
			// the entity's class.
			var skupina = ControlTypeHelper.GetControlTypeBySkupinaATyp( ( SkupinyZajisteni )entity.SkupinaZajisteniId.Value, ( SkupinyZajisteni_Typy )entity.TypZajisteniId.Value );

			// financni zajisteni
			if( entity is FinancniZajisteniCennePapiry || entity is FinancniZajisteniUcet || skupina == KZ_ControlType.FinancniZajisteni_Ostatni )
			{
				kz_detail_financnizajisteni.GetData( ref entity );
			}

			//nemovitosti
			if( entity is Nemovitost )
			{
				// A local variable of the subclass is needed because ref requires an exact type.
				// If the child replaces the object, entity still refers to the original; only
				// changes made to that object carry back.
				var item = ( Nemovitost )( entity as Nemovitost );
				kz_detail_nemovitost.GetData( ref item );
			}

			//pohledavky
			if( entity is Pohledavka )
			{
				var item = ( Pohledavka )( entity as Pohledavka );
				kz_detail_pohledavky.GetData( ref item );
			}

			//pojisteni
			if( entity is Pojisteni )
			{
				var item = ( Pojisteni )( entity as Pojisteni );
				kz_detail_pojisteni.GetData( ref item );
			}

			//smenky
			if( entity is Smenka )
			{
				var item = ( Smenka )( entity as Smenka );
				kz_detail_smenky.GetData( ref item );
			}

			//movitost
			if( entity is Movitost )
			{
				var item = ( Movitost )( entity as Movitost );
				kz_detail_vecimovite.GetData( ref item );
			}

			if( entity is BankovniZaruka || entity is Ruceni || entity is Spoludluznik || entity is StatniZaruka || entity is FinancniZaruka )
			{
				kz_detail_zaruka.GetData( ref entity );
			}

			//ostatni zajisteni
			if( entity is OstatniZajisteni && skupina == KZ_ControlType.OstatniZajisteni )
			{
				var item = ( OstatniZajisteni )( entity as OstatniZajisteni );
				kz_detail_ostatni.GetData( ref item );
			}

		}

		public KZ_Detail_Pohledavky GetPohledavkyControl()
		{
			return this.kz_detail_pohledavky;
		}

		public void SetDiskont( int? diskont )
		{
			this.kz_detail_zakladniinformace_midas_editmod.SetDiskont( diskont );
		}

		#endregion

		#region private methods

		public override void BindCiselniky()
		{
		}

		#endregion



	}
}
