using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
	/// <summary>
	/// Čistý Byznys objekt ZAJISTENI
	/// </summary>
	[MapTable(TableName = "ZAJISTENI_VW", IdColumnName = "ID_ZAJISTENI")]
	[MapTableLoadList(Name = "ZAJISTENI_VW", IdColumn = "ID_ZAJISTENI")]
	public class ZajisteniPure : Zajisteni
	{
		#region IsActive

		/// <summary>
		/// Pomocný atribut pro mapování sloupce ISACTIVE
		/// </summary>
		[MapColumn(ColumnName = "ISACTIVE")]
		[MandatoryProperty]
		protected override int IsActiveWrap
		{
			get
			{
				return base.IsActiveWrap;
			}
			set
			{
				base.IsActiveWrap = value;
			}
		}

		/// <summary>
		/// Aktivace záznamu
		/// </summary>
		public new Boolean IsActive
		{
			get
			{
				return base.IsActive;
			}
			set
			{
				base.IsActive = value;
			}
		}

		/// <summary>
		/// Datum poslední modifikace
		/// </summary>
		[MapColumn(ColumnName = "LASTMODIFIED")]
		public new DateTime LastModified
		{
			get
			{
				return base.LastModified;
			}
			protected set
			{
				base.LastModified = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Konstruktor
		/// </summary>
		internal ZajisteniPure()
			: base()
		{
		}

		/// <summary>
		/// Konstruktor pro načítání
		/// </summary>
		/// <param name="db_dravidor">DRAVIDOR</param>
		/// <param name="db">wrapper</param>
		/// <param name="codeLanguage">jazyk</param>
		public ZajisteniPure(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
			: base(db_dravidor, db, codeLanguage)
		{
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="db_dravidor">DRAVIDOR</param>
		/// <param name="db">wrapper</param>
		/// <param name="codeLanguage">jazyk</param>
		/// <param name="id">id</param>
		public ZajisteniPure(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
			: base(db_dravidor, db, codeLanguage, id)
		{
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="db_dravidor">DRAVIDOR</param>
		/// <param name="db">wrapper</param>
		/// <param name="codeLanguage">jazyk</param>
		/// <param name="id">id zajištění - muze se jednat o starší verzi</param>
		/// <param name="actual">Načte poslední aktuální verzi zajištění</param>
		public ZajisteniPure(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, bool actual)
			: base(db_dravidor, db, codeLanguage)
		{
			//načtení aktuálního zajištění
			LoadActual(id);
		}

		/// <summary>
		/// Copy konstruktor, permanent detaily se přebírají, temporary nikoliv.
		/// </summary>
		/// <param name="from">zdrojová instance</param> 
		internal ZajisteniPure(ZajisteniPure from)
			: base(from)
		{
		}

		/// <summary>
		/// Copy konstruktor, permanent detaily se přebírají, temporary nikoliv.
		/// </summary>
		/// <param name="from">zdrojová instance</param> 
		/// <param name="DbLibWrapper">nový wrapper</param>
		internal ZajisteniPure(ZajisteniPure from, DBLib_Wrapper DbLibWrapper)
			: base(from, DbLibWrapper)
		{
		}

		/// <summary>
		/// načtení aktuálních dat
		/// </summary>
		void LoadActual(long id)
		{
			// The id passed in may belong to an older version; only the version found here is
			// loaded, and when none is found the object stays unloaded with the error already set.
			var AktualnyId = VratIdAktualnihoZajisteni(id);
			if (AktualnyId != null)
			{
				this.Load((long)AktualnyId);
			}
		}

		#endregion
		#region Helpers

		/// <summary>
		/// Vrátí id aktuální verze zajištění se stejným kódem, jako má zajištění s předaným id.
		/// </summary>
		/// <param name="id">Předane id zpracovávané</param>
		/// <returns>Aktuální id zajištění</returns>
		Nullable<Int64> VratIdAktualnihoZajisteni(long id)
		{
			//načtení
			ZajisteniPure ZajisteniPri = new ZajisteniPure(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage, id);
			// If the record for the passed id cannot be loaded, its error state is copied onto
			// this instance so the caller sees why nothing was loaded.
			if (!ZajisteniPri.IsLoaded)
			{
				this.mIsLoaded = false;
				this.mLastError = ZajisteniPri.LastError;
				this.ErrorInfo = ZajisteniPri.ErrorInfo;
				return null;
			}

			//unikatního id poslední aktuální verze zajištění
			StringBuilder PodminkaPro = new StringBuilder();
			string OrderByTextPro = string.Empty;
			string KodZajisteni = ZajisteniPri.KodZajisteni;
			// Single quotes are doubled because the code value is pasted straight into the SQL
			// condition text.
			string KodZajisteniSql = KodZajisteni == null ? null : KodZajisteni.Replace("'", "''");
			PodminkaPro.AppendFormat("{0} = '{1}'", DataHelper.GetColumnName_By_PropertyName<Zajisteni>("KodZajisteni"), KodZajisteniSql);
			// The current version is the one with the same code whose HistoriePlatnostDo is still
			// NULL; older versions have that column filled in.
			PodminkaPro.AppendFormat(" AND {0} is NULL", DataHelper.GetColumnName_By_PropertyName<Zajisteni>("HistoriePlatnostDo"));
			// If several rows match, only the first one returned is taken; with an empty order-by
			// text, which row comes first is left to the database.
			System.Nullable<Int64> IdAktualOriginalDb = base.GetList<Zajisteni, System.Int64>(MapTableLoadListAttribute.GetTableAttribute(typeof(Zajisteni)).IdColumn, PodminkaPro.ToString(), OrderByTextPro).Select(x => (Int64?)x).FirstOrDefault();

			//kontrola existence pro dořešení id nejaktuálnější verze
			Int64? ActualId = IdAktualOriginalDb;
			// A loaded record whose code has no current version is reported as not loaded, with
			// both the id and the code in the error message.
			if (ActualId == null)
			{
				this.mIsLoaded = false;
				this.mLastError = new Exception(string.Format("Nenalezeno aktuální zajištění pro Id={0}, Kod='{1}'", id, KodZajisteni));
			}

			return IdAktualOriginalDb;
		}
		#endregion
		/// <summary>
		/// Override of Save to prohibit unwanted Save
		/// </summary>
		/// <returns>Nemá vliv</returns>
		[Obsolete("Zakázáno používat", true)]
		public override long Save(long iDUser)
		{
			// Obsolete with error=true makes any compile-time call to this overload fail, and the
			// throw also blocks calls made through the base type.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Override of Save to prohibit unwanted Save
		/// </summary>
		/// <returns>Nemá vliv</returns>
		[Obsolete("Zakázáno používat", true)]
		public override long Save(bool saveAlways, long iDUser)
		{
			// Blocked in the same way as the single-argument overload.
			throw new NotSupportedException();
		}
	}
}
