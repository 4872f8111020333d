/*
 * Maps rows of the LIMIT table to Limit objects and writes them back. Static loaders run a SQL
 * query through a DBLib and copy each row's columns into the protected fields. They then fill the
 * partner list through LimitPartner and build a Ciselnik_Mena when a currency id is present. Rows
 * can form history chains through HISTORY_LIMIT_ID, and several lookups follow or search these
 * chains. Save inserts a new row or updates an existing one, depending on whether the limit
 * already has a database id, and then stores the partners. DeleteLimit moves a limit's validity
 * end into the past, and the list queries filter on validity dates and ISACTIVE.
 */
#region Using directives



#endregion

using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using cz.belletix.db;

using System.Web.Security;

using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
	/// <summary>
	/// Class.
	/// </summary>
	public class Limit
	{
		#region Instance variables

		/// <summary>
		/// Database key. It stays 0 on a new instance until a loader fills it or Save inserts the
		/// row, and Save treats any value above 0 as an existing row to update.
		/// </summary>
		protected Int64 idLimit;

		protected string nazev;
		protected decimal? castka;
		protected Int64? menaId;
		protected string maturita;

		protected Int64 zajisteniId;

		/// <summary>
		/// Set only by the constructors: true when no ESS limit id was given, so a loaded limit
		/// takes it from its LIMIT_ID_ESS value and not from the IS_KZ_LIMIT column. It chooses
		/// which LimitPartner loader is used and is written to IS_KZ_LIMIT on insert.
		/// </summary>
		protected bool isKZLimit;
		protected Int64? limitIdEss;
		protected Int64? limitUidEss;

		protected Int64? sublimitIdEss;
		protected Int64? sublimitUidEss;

		protected string essFolderCode;
		protected string csFolderCode;

		/// <summary>
		/// Id of the row this limit follows in its history chain; GetForId and GetLastForId search
		/// along these links.
		/// </summary>
		protected Int64? historyLimtiId;

		protected DateTime platnostOd;
		protected DateTime platnostDo;

		/// <summary>
		/// Filled only by the loaders from menaId, so changing MenaId afterwards does not rebuild
		/// it.
		/// </summary>
		protected Ciselnik_Mena mena;
		/// <summary>
		/// Starts as an empty list so the Partners* string properties and Save work on a freshly
		/// constructed limit.
		/// </summary>
		protected List<LimitPartner> partneri = new List<LimitPartner>();

		protected bool vysledek;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public Limit(Int64 idZajisteni, Int64? limitIdEss, Int64? limitUidEss)
		{
			zajisteniId = idZajisteni;

			this.limitIdEss = limitIdEss;
			this.limitUidEss = limitUidEss;
			// A limit created without an ESS limit id, e.g. Limit(5, null, null), becomes a KZ
			// limit; any ESS limit id makes it an ESS limit.
			isKZLimit = !limitIdEss.HasValue;
		}

		public Limit(Int64 idZajisteni, Int64? limitIdEss, Int64? limitUidEss, Int64? sublimitIdEss, Int64? sublimitUidEss)
		{
			zajisteniId = idZajisteni;

			this.limitIdEss = limitIdEss;
			this.limitUidEss = limitUidEss;
			this.sublimitIdEss = sublimitIdEss;
			this.sublimitUidEss = sublimitUidEss;
			// Same rule as the shorter constructor; the sublimit ids do not affect the flag.
			isKZLimit = !limitIdEss.HasValue;
		}
		#endregion

		#region Properties

		public DateTime PlatnostOd
		{
			get { return platnostOd; }
			set { platnostOd = value; }
		}

		public DateTime PlatnostDo
		{
			get { return platnostDo; }
			set { platnostDo = value; }
		}

		public Int64? HistoryLimitId
		{
			get { return historyLimtiId; }
			set { historyLimtiId = value; }
		}

		public string EssFolderCode
		{
			get { return essFolderCode; }
			set { essFolderCode = value; }
		}

		public string CsFolderCode
		{
			get { return csFolderCode; }
			set { csFolderCode = value; }
		}

		public Int64? LimitIdEss
		{
			get { return limitIdEss; }
		}

		public Int64? LimitUidEss
		{
			get { return limitUidEss; }
		}

		public Int64? SublimitIdEss
		{
			get { return sublimitIdEss; }
		}

		public Int64? SublimitUidEss
		{
			get { return sublimitUidEss; }
		}

		public bool IsKZLimit
		{
			get { return isKZLimit; }
		}


		/// <summary>
		/// Gets the IdLimit.
		/// </summary>
		public Int64 IdLimit
		{
			get { return idLimit; }
		}

		public Int64 ZajisteniId
		{
			get { return zajisteniId; }
		}

		/// <summary>
		/// Gets or sets the Nazev.
		/// </summary>
		public string Nazev
		{
			get { return nazev; }
			set { this.nazev = value; }
		}

		/// <summary>
		/// Gets or sets the Castka.
		/// </summary>
		public decimal? Castka
		{
			get { return castka; }
			set { this.castka = value; }
		}

		public string CastkaMena
		{
			// Amount and currency label separated by one space. With Castka 1500.5 and no loaded
			// currency the result is "1500.5 " with a trailing space, and a null amount leaves
			// only a leading space before the label.
			get { return String.Format("{0} {1}", Castka, Mena == null ? string.Empty : Mena.DisplayField); }
		}

		/// <summary>
		/// Gets or sets the MenaId.
		/// </summary>
		public Int64? MenaId
		{
			get { return menaId; }
			set { this.menaId = value; }
		}

		/// <summary>
		/// Gets the MENA.
		/// </summary>
		public Ciselnik_Mena Mena
		{
			get { return mena; }
		}

		/// <summary>
		/// Gets or sets the Maturita.
		/// </summary>
		public string Maturita
		{
			get { return maturita; }
			set { this.maturita = value; }
		}

		public List<LimitPartner> Partneri
		{
			get { return partneri; }
			set { partneri = value; }
		}

		public string Result { get; set; }

		public string PartnersHtml
		{
			get
			{
				var parts = new List<string>();

				foreach (var p in this.Partneri)
				{
					// Each entry is encoded on its own before joining, so characters such as < or
					// & in names are escaped while the <br /> separators stay markup; an empty
					// partner list gives an empty string.
					parts.Add(System.Net.WebUtility.HtmlEncode(string.Format("{0} / {1}", p.Nazev, p.IcRc)));
				}
				return string.Join("<br />", parts.ToArray());
			}
		}

		public string PartnersLF
		{
			get
			{
				var parts = new List<string>();

				foreach (var p in this.Partneri)
				{
					parts.Add(string.Format("{0} / {1}", p.Nazev, p.IcRc));
				}

				// Same entries as PartnersHtml but not encoded, separated by line feeds for plain
				// text.
				return string.Join("\n", parts.ToArray());
			}
		}

		public string PartnersComma
		{
			get
			{
				var parts = new List<string>();

				foreach (var p in this.Partneri)
				{
					parts.Add(string.Format("{0} / {1}", p.Nazev, p.IcRc));
				}

				// Unencoded single-line variant joined by a comma and a space.
				return string.Join(", ", parts.ToArray());
			}
		}

		#endregion

		#region Static methods
		/// <summary>
		/// Find all.
		/// </summary>
		public static List<Limit> GetForZajisteni(Int64 idZajisteni)
		{
			// Uses the current local time as the moment at which returned limits must be valid.
			return GetForZajisteni(idZajisteni, DateTime.Now);
		}

		public static List<Limit> GetForZajisteni(Int64 idZajisteni, DateTime dtx)
		{
			List<Limit> list = new List<Limit>();

			// KZ limits are returned whenever active and valid at @DTX; ESS limits additionally
			// need fn_get_cnt_ld to return a positive count for that date. Sorting IS_KZ_LIMIT
			// ascending puts ESS rows (0) before KZ rows (1), then orders by folder codes and
			// validity start.
			string q = @"select ID_LIMIT, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK from LIMIT where ZAJISTENI_ID = @ZAJISTENI_ID and ISACTIVE = 1 and @DTX between PLATNOST_OD and PLATNOST_DO and (IS_KZ_LIMIT = 1 or (IS_KZ_LIMIT = 0 and fn_get_cnt_ld(ID_LIMIT, @DTX) > 0)) order by IS_KZ_LIMIT asc, ESS_FOLDER_CODE asc, CS_FOLDER_CODE asc, PLATNOST_OD asc";

			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ZAJISTENI_ID", idZajisteni);
			pc.AddDateTime("DTX", dtx);

			DataTable dt = new DataTable();
			db.FillDataTable(dt, q, pc);

			foreach (DataRow dr in dt.Rows)
			{
				// Every row costs further queries: one for its partners and, when MENA_ID is set,
				// one for the currency.
				Limit q1 = new Limit(idZajisteni, Ext.GetLong(dr, "LIMIT_ID_ESS"), Ext.GetLong(dr, "LIMIT_UID_ESS"), Ext.GetLong(dr, "SUBLIMIT_ID_ESS"), Ext.GetLong(dr, "SUBLIMIT_UID_ESS"));
				q1.idLimit = Convert.ToInt64(dr["ID_LIMIT"]);
				q1.nazev = Ext.GetString(dr, "NAZEV");
				q1.castka = Ext.GetDecimal(dr, "CASTKA");
				q1.menaId = Ext.GetLong(dr, "MENA_ID");
				q1.maturita = Ext.GetString(dr, "MATURITA");
				q1.historyLimtiId = Ext.GetLong(dr, "HISTORY_LIMIT_ID");
				// A NULL validity date becomes DateTime.MinValue through GetValueOrDefault.
				q1.platnostOd = Ext.GetDateTime(dr, "PLATNOST_OD").GetValueOrDefault();
				q1.platnostDo = Ext.GetDateTime(dr, "PLATNOST_DO").GetValueOrDefault();
				q1.vysledek = Ext.GetBoolean(dr, "VYSLEDEK").GetValueOrDefault();

				// The flag was set by the constructor from LIMIT_ID_ESS, so rows without an ESS id
				// load partners through GetForLimit.
				if(q1.isKZLimit)
				{
					q1.partneri = LimitPartner.GetForLimit(q1.IdLimit);
				}
				else
				{
					q1.partneri = LimitPartner.GetForEssLimit(q1.IdLimit);
				}

				if (q1.menaId.HasValue)
				{
					q1.mena = new Ciselnik_Mena(KZ_ZakladniEntita.DbLibWrapperKZ, "",  q1.menaId.Value);
				}

				list.Add(q1);
			}

			return list;
		}

		public static List<Limit> GetAllForZajisteni(Int64 idZajisteni)
		{
			List<Limit> list = new List<Limit>();

			// Same mapping as GetForZajisteni but without the validity-date window, and
			// fn_get_cnt_ld receives null instead of a date, so active limits whose validity has
			// ended are returned as well.
			string q = @"select ID_LIMIT, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK from LIMIT where ZAJISTENI_ID = @ZAJISTENI_ID and ISACTIVE = 1 and (IS_KZ_LIMIT = 1 or (IS_KZ_LIMIT = 0 and fn_get_cnt_ld(ID_LIMIT, null) > 0)) order by IS_KZ_LIMIT asc, ESS_FOLDER_CODE asc, CS_FOLDER_CODE asc, PLATNOST_OD asc";

			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ZAJISTENI_ID", idZajisteni);

			DataTable dt = new DataTable();
			db.FillDataTable(dt, q, pc);

			foreach (DataRow dr in dt.Rows)
			{
				Limit q1 = new Limit(idZajisteni, Ext.GetLong(dr, "LIMIT_ID_ESS"), Ext.GetLong(dr, "LIMIT_UID_ESS"), Ext.GetLong(dr, "SUBLIMIT_ID_ESS"), Ext.GetLong(dr, "SUBLIMIT_UID_ESS"));
				q1.idLimit = Convert.ToInt64(dr["ID_LIMIT"]);
				q1.nazev = Ext.GetString(dr, "NAZEV");
				q1.castka = Ext.GetDecimal(dr, "CASTKA");
				q1.menaId = Ext.GetLong(dr, "MENA_ID");
				q1.maturita = Ext.GetString(dr, "MATURITA");
				q1.historyLimtiId = Ext.GetLong(dr, "HISTORY_LIMIT_ID");
				q1.platnostOd = Ext.GetDateTime(dr, "PLATNOST_OD").GetValueOrDefault();
				q1.platnostDo = Ext.GetDateTime(dr, "PLATNOST_DO").GetValueOrDefault();
				q1.vysledek = Ext.GetBoolean(dr, "VYSLEDEK").GetValueOrDefault();

				if (q1.isKZLimit)
				{
					q1.partneri = LimitPartner.GetForLimit(q1.IdLimit);
				}
				else
				{
					q1.partneri = LimitPartner.GetForEssLimit(q1.IdLimit);
				}

				if (q1.menaId.HasValue)
				{
					q1.mena = new Ciselnik_Mena(KZ_ZakladniEntita.DbLibWrapperKZ, "", q1.menaId.Value);
				}

				list.Add(q1);
			}

			return list;
		}

		/// <summary>
		/// Find by primary key.
		/// </summary>
		public static Limit GetForId(Int64 idLimit)
		{
			// Plain lookup by key; with no guarantee id the history replacement in the full
			// overload is skipped.
			return GetForId(idLimit, null);
		}

		public static Limit GetForId(DBLib db, Int64 idLimit)
		{
			return GetForId(db, idLimit, null);
		}

		public static Limit GetForId(Int64 idLimit, Int64? idZajisteni)
		{
			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
			return GetForId(db, idLimit, idZajisteni);
		}

		/// <summary>
		/// Loads the row by key. If a guarantee id is given and the row's validity has already
		/// ended, it looks in that guarantee for a row whose HISTORY_LIMIT_ID points to the
		/// requested id and returns that successor instead. Only one step is taken: a successor is
		/// returned even if it has also expired, and without a successor the expired row is
		/// returned. Returns null when the key is not found.
		/// </summary>
		public static Limit GetForId(DBLib db, Int64 idLimit, Int64? idZajisteni)
		{
			Limit q = null;

			string qs = "select ID_LIMIT, ZAJISTENI_ID, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK from LIMIT where ID_LIMIT = @ID_LIMIT";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ID_LIMIT", idLimit);

			DataTable dt = new DataTable();
			db.FillDataTable(dt, qs, pc);

			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];

				q = new Limit(Convert.ToInt64(dr["ZAJISTENI_ID"]), Ext.GetLong(dr, "LIMIT_ID_ESS"), Ext.GetLong(dr, "LIMIT_UID_ESS"), Ext.GetLong(dr, "SUBLIMIT_ID_ESS"), Ext.GetLong(dr, "SUBLIMIT_UID_ESS"));

				// The constructor must run first because it sets the KZ flag that FillLimit uses
				// to choose the partner loader.
				FillLimit(ref q, dr);
			}

			// Compares against DateTime.Now, so a limit ended by DeleteLimit a moment ago already
			// counts as expired here.
			if (idZajisteni.HasValue && q != null && q.platnostDo < DateTime.Now)
			{
				qs = "select ID_LIMIT, ZAJISTENI_ID, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK from LIMIT where HISTORY_LIMIT_ID = @ID_LIMIT and ZAJISTENI_ID = @ZAJISTENI_ID";

				pc = new ParameterCollection(db);
				pc.AddLong("ID_LIMIT", idLimit);
				pc.AddLong("ZAJISTENI_ID", idZajisteni.Value);

				dt = new DataTable();
				db.FillDataTable(dt, qs, pc);

				if (dt.Rows.Count > 0)
				{
					DataRow dr = dt.Rows[0];

					q = new Limit(Convert.ToInt64(dr["ZAJISTENI_ID"]), Ext.GetLong(dr, "LIMIT_ID_ESS"), Ext.GetLong(dr, "LIMIT_UID_ESS"), Ext.GetLong(dr, "SUBLIMIT_ID_ESS"), Ext.GetLong(dr, "SUBLIMIT_UID_ESS"));

					FillLimit(ref q, dr);
				}
			}

			return q;
		}

		/// <summary>
		/// vrati ID posledniho zaznamu, ktery je navazany na limit s prislusnym ID
		/// </summary>
		public static Int64 GetLastForId(Int64 idLimit)
		{
			// Oracle hierarchical query: starting at @ID_LIMIT it walks forward through rows whose
			// history_limit_id points to the previous row. The left join tags each visited row
			// with its successor id, or 0 through nvl when there is none, and the row tagged 0 is
			// the latest in the chain. E.g. for a chain 10 → 14 → 20, starting at 10 or 14 yields
			// 20, and a limit never replaced yields its own id.
			string qs = @"select id_limit from (
							select l.id_limit, l.history_limit_id, nvl(l2.id_limit, 0) id_limit_next
							from limit l
							left join limit l2 on l2.history_limit_id = l.id_limit
							start with l.id_limit = @ID_LIMIT
							connect by prior l.id_limit = l.history_limit_id
							)
							where id_limit_next = 0";

			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ID_LIMIT", idLimit);

			// GetLongResult returns the single id selected by the outer query.
			return db.GetLongResult(qs, pc);
		}

		/// <summary>
		/// Shared row-to-object mapping used by GetForId. l is not reassigned here; only the fields
		/// of the object passed in are set, followed by the partner and currency lookups.
		/// </summary>
		protected static void FillLimit(ref Limit l, DataRow dr)
		{
			l.idLimit = Convert.ToInt64(dr["ID_LIMIT"]);
			l.nazev = Ext.GetString(dr, "NAZEV");
			l.castka = Ext.GetDecimal(dr, "CASTKA");
			l.menaId = Ext.GetLong(dr, "MENA_ID");
			l.maturita = Ext.GetString(dr, "MATURITA");
			l.historyLimtiId = Ext.GetLong(dr, "HISTORY_LIMIT_ID");
			l.platnostOd = Ext.GetDateTime(dr, "PLATNOST_OD").GetValueOrDefault();
			l.platnostDo = Ext.GetDateTime(dr, "PLATNOST_DO").GetValueOrDefault();
			l.vysledek = Ext.GetBoolean(dr, "VYSLEDEK").GetValueOrDefault();

			if (l.isKZLimit)
			{
				l.partneri = LimitPartner.GetForLimit(l.IdLimit);
			}
			else
			{
				l.partneri = LimitPartner.GetForEssLimit(l.IdLimit);
			}

			if (l.menaId.HasValue)
			{
				l.mena = new Ciselnik_Mena(KZ_ZakladniEntita.DbLibWrapperKZ, "", l.menaId.Value);
			}
		}

		/// <summary>
		/// Uses the default KZ connection.
		/// </summary>
		public static Limit GetForEssLimitId(Int64 limitIdEss, Int64 zajisteniId)
		{
			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
			return GetForEssLimitId(limitIdEss, zajisteniId, db);
		}

		public static Limit GetForEssLimitId(Int64 limitIdEss, Int64 zajisteniId, DBLib db_kz)
		{
			Limit q = null;

			// Returns the first matching row of that guarantee for the ESS limit id, or null. No
			// ordering is applied, so with several matches the database decides which row comes
			// first.
			string qs = @"select ID_LIMIT, ZAJISTENI_ID, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK from ""LIMIT"" where LIMIT_ID_ESS = @ESS and ZAJISTENI_ID = @ZAJISTENI_ID";

			ParameterCollection pc = new ParameterCollection(db_kz);
			pc.AddLong("ESS", limitIdEss);
			pc.AddLong("ZAJISTENI_ID", zajisteniId);

			DataTable dt = new DataTable();
			db_kz.FillDataTable(dt, qs, pc);

			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];

				q = new Limit(Convert.ToInt64(dr["ZAJISTENI_ID"]), Ext.GetLong(dr, "LIMIT_ID_ESS"), Ext.GetLong(dr, "LIMIT_UID_ESS"), Ext.GetLong(dr, "SUBLIMIT_ID_ESS"), Ext.GetLong(dr, "SUBLIMIT_UID_ESS"));
				
				q.idLimit = Convert.ToInt64(dr["ID_LIMIT"]);
				q.nazev = Ext.GetString(dr, "NAZEV");
				q.castka = Ext.GetDecimal(dr, "CASTKA");
				q.menaId = Ext.GetLong(dr, "MENA_ID");
				q.maturita = Ext.GetString(dr, "MATURITA");
				q.historyLimtiId = Ext.GetLong(dr, "HISTORY_LIMIT_ID");
				q.platnostOd = Ext.GetDateTime(dr, "PLATNOST_OD").GetValueOrDefault();
				q.platnostDo = Ext.GetDateTime(dr, "PLATNOST_DO").GetValueOrDefault();
				q.vysledek = Ext.GetBoolean(dr, "VYSLEDEK").GetValueOrDefault();

				if (q.isKZLimit)
				{
					q.partneri = LimitPartner.GetForLimit(q.IdLimit);
				}
				else
				{
					q.partneri = LimitPartner.GetForEssLimit(q.IdLimit);
				}

				if (q.menaId.HasValue)
				{
					q.mena = new Ciselnik_Mena(KZ_ZakladniEntita.DbLibWrapperKZ, "", q.menaId.Value);
				}
			}

			return q;
		}

		public static Limit GetForEssSublimitId(Int64 sublimitIdEss, Int64 zajisteniId, DBLib db_kz)
		{
			Limit q = null;

			// Same as GetForEssLimitId but matches on SUBLIMIT_ID_ESS.
			string qs = @"SELECT ID_LIMIT, ZAJISTENI_ID, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK 
							FROM LIMIT WHERE SUBLIMIT_ID_ESS = @ESS and ZAJISTENI_ID = @ZAJISTENI_ID";

			ParameterCollection pc = new ParameterCollection(db_kz);
			pc.AddLong("ESS", sublimitIdEss);
			pc.AddLong("ZAJISTENI_ID", zajisteniId);


			DataTable dt = new DataTable();
			db_kz.FillDataTable(dt, qs, pc);

			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];

				q = new Limit(Convert.ToInt64(dr["ZAJISTENI_ID"]), Ext.GetLong(dr, "LIMIT_ID_ESS"), Ext.GetLong(dr, "LIMIT_UID_ESS"), Ext.GetLong(dr, "SUBLIMIT_ID_ESS"), Ext.GetLong(dr, "SUBLIMIT_UID_ESS"));

				q.idLimit = Convert.ToInt64(dr["ID_LIMIT"]);
				q.nazev = Ext.GetString(dr, "NAZEV");
				q.castka = Ext.GetDecimal(dr, "CASTKA");
				q.menaId = Ext.GetLong(dr, "MENA_ID");
				q.maturita = Ext.GetString(dr, "MATURITA");
				q.historyLimtiId = Ext.GetLong(dr, "HISTORY_LIMIT_ID");
				q.platnostOd = Ext.GetDateTime(dr, "PLATNOST_OD").GetValueOrDefault();
				q.platnostDo = Ext.GetDateTime(dr, "PLATNOST_DO").GetValueOrDefault();
				q.vysledek = Ext.GetBoolean(dr, "VYSLEDEK").GetValueOrDefault();

				if (q.isKZLimit)
				{
					q.partneri = LimitPartner.GetForLimit(q.IdLimit);
				}
				else
				{
					q.partneri = LimitPartner.GetForEssLimit(q.IdLimit);
				}

				if (q.menaId.HasValue)
				{
					q.mena = new Ciselnik_Mena(KZ_ZakladniEntita.DbLibWrapperKZ, "", q.menaId.Value);
				}

			}

			return q;
		}

		public static Int64? GetLastForEssLimitUid(Int64 limitUidEss, string kodZajisteni, DBLib db)
		{
			// Picks the limit with the highest ID_LIMIT for the ESS limit uid among all guarantees
			// sharing the given KOD_ZAJISTENI. The innermost query sorts descending, ROWNUM is
			// assigned in the enclosing select after that sort, and R = 1 keeps the top row.
			string qs = @"select ID_LIMIT from (select ID_LIMIT, ROWNUM R FROM (
							select L.ID_LIMIT
							from LIMIT L
							join ZAJISTENI Z ON Z.ID_ZAJISTENI = L.ZAJISTENI_ID
							where L.LIMIT_UID_ESS = @LIMIT_UID and Z.KOD_ZAJISTENI = @KOD
							order by L.ID_LIMIT DESC))
							where R = 1";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("LIMIT_UID", limitUidEss);
			pc.AddString("KOD", kodZajisteni);

			long cislo = db.GetLongResult(qs, pc);
			// A result of zero or less is reported as null, meaning no limit was found.
			if (cislo > 0)
				return cislo;

			return null;
		}

		public static Int64? GetLastForEssLimitUid(Int64 limitUidEss, Int64 idZajisteni, DBLib db)
		{
			// Same as the overload taking a code, but the code is read from the guarantee with id
			// @ID, so limits of other guarantees with that code are also considered.
			string qs = @"select ID_LIMIT from (select ID_LIMIT, ROWNUM R FROM (
							select L.ID_LIMIT
							from LIMIT L
							join ZAJISTENI Z ON Z.ID_ZAJISTENI = L.ZAJISTENI_ID
							where L.LIMIT_UID_ESS = @LIMIT_UID and Z.KOD_ZAJISTENI = (SELECT KOD_ZAJISTENI FROM ZAJISTENI WHERE ID_ZAJISTENI = @ID)
							order by L.ID_LIMIT DESC))
							where R = 1";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("LIMIT_UID", limitUidEss);
			pc.AddLong("ID", idZajisteni);

			long cislo = db.GetLongResult(qs, pc);
			if (cislo > 0)
				return cislo;

			return null;
		}


		public static Int64? GetLastForEssSublimitUid(Int64 sublimitUidEss, string kodZajisteni, DBLib db)
		{
			// Variant matching SUBLIMIT_UID_ESS instead of LIMIT_UID_ESS.
			string qs = @"select ID_LIMIT from (select ID_LIMIT, ROWNUM R FROM (
							select L.ID_LIMIT
							from LIMIT L
							join ZAJISTENI Z ON Z.ID_ZAJISTENI = L.ZAJISTENI_ID
							where L.SUBLIMIT_UID_ESS = @SUBLIMIT_UID and Z.KOD_ZAJISTENI = @KOD
							order by L.ID_LIMIT DESC))
							where R = 1";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("SUBLIMIT_UID", sublimitUidEss);
			pc.AddString("KOD", kodZajisteni);

			long cislo = db.GetLongResult(qs, pc);
			if (cislo > 0)
				return cislo;

			return null;
		}

		public static Int64? GetLastForEssSublimitUid(Int64 sublimitUidEss, Int64 idZajisteni, DBLib db)
		{
			// Sublimit variant that resolves the guarantee code from the guarantee id.
			string qs = @"select ID_LIMIT from (select ID_LIMIT, ROWNUM R FROM (
							select L.ID_LIMIT
							from LIMIT L
							join ZAJISTENI Z ON Z.ID_ZAJISTENI = L.ZAJISTENI_ID
							where L.SUBLIMIT_UID_ESS = @SUBLIMIT_UID and Z.KOD_ZAJISTENI = (SELECT KOD_ZAJISTENI FROM ZAJISTENI WHERE ID_ZAJISTENI = @ID)
							order by L.ID_LIMIT DESC))
							where R = 1";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("SUBLIMIT_UID", sublimitUidEss);
			pc.AddLong("ID", idZajisteni);

			long cislo = db.GetLongResult(qs, pc);
			if (cislo > 0)
				return cislo;

			return null;
		}


		#endregion

		#region Methods

		/// <summary>
		/// Save to database.
		/// </summary>
		public Int64 Save(string userName)
		{
			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
			return Save(userName, db);
		}

		public Int64 Save(string userName, DBLib db)
		{
			ParameterCollection pc = new ParameterCollection(db);
			IDbDataParameter pOut = null;
			string qs;

			// Update path: only name, amount, currency, maturity and validity end can change. ESS
			// ids, folder codes, the KZ flag and the history link keep the values written on
			// insert.
			if (IdLimit > 0)
			{
				qs = @"UPDATE LIMIT SET NAZEV = @NAZEV, CASTKA = @CASTKA, MENA_ID = @MENA_ID, MATURITA = @MATURITA, PLATNOST_DO = @PDD WHERE ID_LIMIT = @ID_LIMIT";

				pc.AddLong("ID_LIMIT", IdLimit);
				
				pc.AddDateTime("PDD", platnostDo);
			}
			else
			{
				// A new limit is valid from the database's sysdate until 31 Dec 2099, and the
				// in-memory object gets the same end date.
				DateTime datum = new DateTime(2099, 12, 31);
				platnostDo = datum;

				// Bound as @PDO for the insert, separate from @PDD used by the update.
				pc.AddDateTime("PDO", datum);

				pc.AddLong("ZAJISTENI_ID", ZajisteniId);

				qs = @"INSERT INTO LIMIT (NAZEV, CASTKA, MENA_ID, MATURITA, PLATNOST_OD, PLATNOST_DO, ZAJISTENI_ID, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS, SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID) 
						VALUES (@NAZEV, @CASTKA, @MENA_ID, @MATURITA, sysdate, @PDO, @ZAJISTENI_ID, @IS_KZ_LIMIT, @LIMIT_ID_ESS, @LIMIT_UID_ESS, @SUBLIMIT_ID_ESS, @SUBLIMIT_UID_ESS, @ESS_FOLDER_CODE, @CS_FOLDER_CODE, @HISTORY_LIMIT_ID) 
						RETURNING ID_LIMIT INTO @ID_LIMIT";
				
				// Output parameter that receives the ID_LIMIT generated by the RETURNING clause.
				pOut = pc.AddLong("ID_LIMIT", null);
				pOut.Direction = ParameterDirection.Output;

				pc.AddLong("LIMIT_ID_ESS", limitIdEss);
				pc.AddLong("LIMIT_UID_ESS", limitUidEss);
				pc.AddLong("SUBLIMIT_ID_ESS", sublimitIdEss);
				pc.AddLong("SUBLIMIT_UID_ESS", sublimitUidEss);
				pc.AddLong("IS_KZ_LIMIT", isKZLimit ? 1 : 0);
				pc.AddString("ESS_FOLDER_CODE", essFolderCode);
				pc.AddString("CS_FOLDER_CODE", csFolderCode);
				pc.AddLong("HISTORY_LIMIT_ID", historyLimtiId);
			}

			// Parameters used by both statements are added after the branch.
			pc.AddString("NAZEV", this.Nazev);
			pc.AddString("MATURITA", this.Maturita);
			pc.AddDecimal("CASTKA", this.Castka);
			pc.AddLong("MENA_ID", this.MenaId);

			db.ExecuteNonQuery(qs, pc);

			if (pOut != null)
			{
				// The new key is stored before saving partners, so they are linked to the inserted
				// row, and so a second Save on the same object updates instead of inserting again.
				idLimit = Convert.ToInt64(pOut.Value);
			}

			// Partners are saved on every call, insert or update, under the limit's key.
			LimitPartner.SavePartners(idLimit, partneri);

			// Returns the generated id after an insert and 0 after an update.
			return pOut == null ? 0 : Convert.ToInt64(pOut.Value);
		}
		#endregion

		public static void DeleteLimit(Int64 id, string userName)
		{
			DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
			ParameterCollection pc = new ParameterCollection(db);

			// Ends the limit without removing the row. Oracle date arithmetic counts in days, so
			// subtracting 0.00001 sets the end about 0.86 seconds before now, and the row drops
			// out of queries that check validity at the current time. ISACTIVE is unchanged, so
			// GetAllForZajisteni still returns it.
			string qs = @"update ""LIMIT"" set PLATNOST_DO = sysdate - 0.00001  where ID_LIMIT = @ID_LIMIT";

			pc.AddLong("ID_LIMIT", id);

			db.ExecuteNonQuery(qs, pc);
		}

		public static long? GetMena(string kod, DBLib db)
		{
			ParameterCollection pc = new ParameterCollection(db);
			pc.AddString("KOD", kod);

			string qs = "select CIS_ID from C_MENA_VW where cis_kod = @KOD";

			long res = db.GetLongResult(qs, pc);

			// long.MinValue from GetLongResult is treated as no currency matching the code and
			// returned as null.
			if (res == long.MinValue)
				return null;

			return res;
		}

		public static void SetVysledek(DBLib db, long idZajisteni, long idLimit, bool res)
		{
			// Stores the boolean as 1 or 0 in VYSLEDEK for the given limit; GetForZajisteni and
			// the other loaders read it back into vysledek, with NULL becoming false.
			string qs = @"update ""LIMIT"" set VYSLEDEK = @RES where ID_LIMIT = @ID_LIMIT";

			ParameterCollection pc = new ParameterCollection(db);

			pc.AddLong("ID_LIMIT", idLimit);
			pc.AddLong("RES", res ? 1 : 0);

			db.ExecuteNonQuery(qs, pc);
		}


	}

}
