/*
 * Holds one item row of NEMOVITOST_DETAIL_POLOZKA under a parent detail record, with attributes
 * mapping its properties to columns and setters that raise the change flag. GetList reads the rows
 * that are active and valid at the current time. Save reconciles a submitted list against those
 * rows inside a transaction: it inserts, updates, or disables rows by closing their validity
 * interval, and never deletes them. A UID ties the versions of one item together across saves, and
 * GetObjectData writes the mapped values by property name for serialization.
 */
#region Import
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Common.Data;
using System.Runtime.Serialization;
#endregion
namespace NORSATIX.Isor.KartaZajisteni.Data
{
	[Serializable]
	[MapTable("NEMOVITOST_DETAIL_POLOZKA", "ID_NEMOVITOST_DETAIL_POLOZKA")]
	[MapTableLoadList("NEMOVITOST_DETAIL_POLOZKA", "ID_NEMOVITOST_DETAIL_POLOZKA")]
	public class NemovitostDetailPolozka : KZ_ZakladniEntitaSimple, ISerializable
	{
		#region Ciselniky
		/// <summary>
		/// Builds a fresh option list on every call, with key and value identical; the leading
		/// empty pair lets the selection stay blank.
		/// </summary>
		public static List<KeyValuePair<string, string>> GetCiselnikEvidenceParcely()
		{
			return new List<KeyValuePair<string, string>> {
				new KeyValuePair<string, string>("", ""),
				new KeyValuePair<string, string>("EN","EN"),
				new KeyValuePair<string, string>("PK", "PK"),
				new KeyValuePair<string, string>("GP", "GP")
			};
		}
		#endregion
		
		#region properties
		#region identifikace
		/// <summary>
		/// Parent detail key. GetList filters on it, and Save overwrites it on every item when a
		/// new version is written.
		/// </summary>
		[MapColumn("ID_NEMOVITOST_DETAIL")]
		[MandatoryProperty]
		public long IdNemovitostDetail { get; set; }
		#endregion identifikace

		[MapColumn("TYP_NEMOVITOSTI")]
		public string TypNemovitosti_Kod
		{
			get
			{
				return typNemovitosti;
			}

			set
			{
				// Once the flag is true it stays true; assigning a value equal to the current one
				// leaves it unchanged. The other setters follow the same pattern.
				mIsChanged = mIsChanged || value != typNemovitosti;
				typNemovitosti = value;
			}
		}
		private string typNemovitosti;
		/// <summary>
		/// Resolved from the stored code on every read, so it always follows TypNemovitosti_Kod and
		/// is never cached.
		/// </summary>
		public TypNemovitosti TypNemovitosti
		{
			get
			{
				return TypNemovitosti.GetTypNemovitosti(typNemovitosti);
			}
		}

		[MapColumn("EVIDENCE_PARCELY")]
		public string EvidenceParcely
		{
			get
			{
				return evidenceParcely;
			}

			set
			{
				mIsChanged = mIsChanged || value != evidenceParcely;
				evidenceParcely = value;
			}
		}
		private string evidenceParcely;

		[MapColumn("CISLO_PARCELY")]
		public string CisloParcely
		{
			get
			{
				return cisloParcely;
			}

			set
			{
				mIsChanged = mIsChanged || value != cisloParcely;
				cisloParcely = value;
			}
		}
		private string cisloParcely;

		[MapColumn("PRAVO_STAVBY_DO")]
		public DateTime? PravoStavbyDo
		{
			get
			{
				return pravoStavby;
			}

			set
			{
				mIsChanged = mIsChanged || value != pravoStavby;
				pravoStavby = value;
			}
		}
		private DateTime? pravoStavby;

		[MapColumn("ID_CAST_OBCE")]
		public long? CastObceId
		{
			get
			{
				return castObceId;
			}

			set
			{
				mIsChanged = mIsChanged || value != castObceId;
				castObceId = value;
			}
		}
		private long? castObceId;
		/// <summary>
		/// Only GetList, when the column has a value, or NastavPopisCastiObce fills this. Setting
		/// CastObceId does not refresh it, and copyProperties does not copy it.
		/// </summary>
		public Ciselnik_CastObce CastObce
		{
			get
			{
				return castObce;
			}
		}
		private Ciselnik_CastObce castObce;

		[MapColumn("CISLO_POPIS_EVID")]
		public string CisloPopisneEvidencni
		{
			get
			{
				return cisloPopisneEvidencni;
			}

			set
			{
				mIsChanged = mIsChanged || value != cisloPopisneEvidencni;
				cisloPopisneEvidencni = value;
			}
		}
		private string cisloPopisneEvidencni;

		[MapColumn("CISLO_JEDNOTKY")]
		public string CisloJednotky
		{
			get
			{
				return cisloJednotky;
			}

			set
			{
				mIsChanged = mIsChanged || value != cisloJednotky;
				cisloJednotky = value;
			}
		}
		private string cisloJednotky;

		/// <summary>
		/// Not compared by IsChanged and not written by AddItem. UpdateItem resets the column to
		/// NULL whenever an item is updated.
		/// </summary>
		[MapColumn("STAV_OVERENI_PARCELY")]
		public string StavOvereniParcely
		{
			get
			{
				return stavOvereniParcely;
			}

			set
			{
				mIsChanged = mIsChanged || value != stavOvereniParcely;
				stavOvereniParcely = value;
			}
		}
		private string stavOvereniParcely;

		/// <summary>
		/// Stays the same across row versions, because AddItem reuses a positive UID and only draws
		/// a new one from the sequence when none is set.
		/// </summary>
		[MapColumn("NEMOVITOST_POLOZKA_UID")]
		[MandatoryProperty]
		public long? NemovitostDetailPolozkaUID { get; set; }
		#endregion

		#region Konstruktory
		public NemovitostDetailPolozka() { }
		public NemovitostDetailPolozka(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) : base(db_dravidor, db, codeLanguage) { }
		public NemovitostDetailPolozka(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id) : base(db_dravidor, db, codeLanguage, id) { }
		/// <summary>
		/// Copying goes through copyProperties, so the setters run and the change flag is raised
		/// for every value that differs from the defaults.
		/// </summary>
		private NemovitostDetailPolozka(NemovitostDetailPolozka from) : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
		{
			copyProperties(from);
		}

		private NemovitostDetailPolozka(NemovitostDetailPolozka from, DBLib_Wrapper DbLibWrapper) : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
		{
			copyProperties(from);
		}

		/// <summary>
		/// Copies the nine mapped values but not Id, IdNemovitostDetail or the CastObce lookup
		/// object, so a copy saved through UpdateItem needs its Id set separately.
		/// </summary>
		public void copyProperties(NemovitostDetailPolozka from)
		{
			NemovitostDetailPolozkaUID = from.NemovitostDetailPolozkaUID;
			TypNemovitosti_Kod = from.TypNemovitosti_Kod;
			EvidenceParcely = from.EvidenceParcely;
			CisloParcely = from.CisloParcely;
			PravoStavbyDo = from.PravoStavbyDo;
			CastObceId = from.CastObceId;
			CisloPopisneEvidencni = from.CisloPopisneEvidencni;
			CisloJednotky = from.CisloJednotky;
			StavOvereniParcely = from.StavOvereniParcely;
		}
		#endregion

		#region popis
		/// <summary>
		/// Creates a detached lookup object that carries only the description; CastObceId is left
		/// as it was.
		/// </summary>
		public void NastavPopisCastiObce(string popis)
		{
			castObce = new Ciselnik_CastObce();
			castObce.Popis = popis;
		}
		#endregion
		#region DB
		#region Soupis
		/// <summary>
		/// Returns rows for the parent that are active and whose VALIDFROM..VALIDTO range contains
		/// the current time, ordered by row id. Passing Vsechny, compared by its string form, skips
		/// the type filter.
		/// </summary>
		public static List<NemovitostDetailPolozka> GetList(
					cz.belletix.db.DBLib db, DBLib_Wrapper DbLibWrapper,
					long idNemovitostDetail,
					TypNemovitosti typ)
		{
			// The query runs through the wrapper's DBLib. The db argument is only handed to the
			// item constructors.
			ParameterCollection parameters = new ParameterCollection(DbLibWrapper.DBLib);
			parameters.AddLong("ID", idNemovitostDetail);
			parameters.AddDateTime("NOW", DateTime.Now);

			string selectTyp = "";
			if (!typ.ToString().Equals(TypNemovitosti.Vsechny.ToString()))
			{
				selectTyp = " AND TYP_NEMOVITOSTI = @TYP";
				parameters.AddString("TYP", typ);
			}

			var sqlCommandText = @"SELECT * FROM NEMOVITOST_DETAIL_POLOZKA 
							WHERE ID_NEMOVITOST_DETAIL = @ID AND ISACTIVE = 1 AND @NOW BETWEEN VALIDFROM AND VALIDTO" + selectTyp + " ORDER BY ID_NEMOVITOST_DETAIL_POLOZKA";

			DataTable dataTable = new DataTable();
			DbLibWrapper.DBLib.FillDataTable(dataTable, sqlCommandText, parameters);
			List<NemovitostDetailPolozka> list = new List<NemovitostDetailPolozka>();
			foreach (DataRow dr in dataTable.Rows)
			{
				// Each item gets language "CZ". Convert.ToInt64 needs the id, parent and UID
				// columns to hold values, because DBNull makes it throw.
				NemovitostDetailPolozka item = new NemovitostDetailPolozka(db, DbLibWrapper, codeLanguage: "CZ")
				{
					Id = Convert.ToInt64(dr["ID_NEMOVITOST_DETAIL_POLOZKA"]),
					IdNemovitostDetail = Convert.ToInt64(dr["ID_NEMOVITOST_DETAIL"]),
					TypNemovitosti_Kod = dr["TYP_NEMOVITOSTI"].ToString(),
					EvidenceParcely = dr["EVIDENCE_PARCELY"].ToString(),
					CisloParcely = dr["CISLO_PARCELY"].ToString(),
					PravoStavbyDo = DateTimeHelper.ToNullableDate(dr["PRAVO_STAVBY_DO"]),
					CisloPopisneEvidencni = dr["CISLO_POPIS_EVID"].ToString(),
					CisloJednotky = dr["CISLO_JEDNOTKY"].ToString(),
					StavOvereniParcely = dr["STAV_OVERENI_PARCELY"].ToString(),
					NemovitostDetailPolozkaUID = Convert.ToInt64(dr["NEMOVITOST_POLOZKA_UID"]),
				};
				// DBNull converts to an empty string, so a NULL column leaves CastObceId null and
				// no lookup is loaded.
				if (!string.IsNullOrEmpty(dr["ID_CAST_OBCE"].ToString()))
				{
					item.CastObceId = Convert.ToInt64(dr["ID_CAST_OBCE"]);
					item.castObce = item.NactiCiselnikovouHodnotu<Ciselnik_CastObce>(item.CastObceId, "CastObce");
				}
				
				list.Add(item);
			}

			return list;
		}
		#endregion

		#region create/update/delete
		/// <summary>
		/// Joins a transaction the caller already opened, or opens its own. Only a transaction it
		/// opened itself is committed or rolled back here.
		/// </summary>
		public static void Save(cz.belletix.db.DBLib db, long idNemovitostDetail, List<NemovitostDetailPolozka> list, bool newVersion)
		{
			bool startedTransaction = false;
			if (!db.IsTransactionOpen)
			{
				startedTransaction = true;
				if (!db.BeginTransaction())
				{
					throw new Exception("Nepodařilo se otevřít transakci.");
				}
			}

			try
			{
			// Every item becomes a new row with Id reset to -1 and the given parent, and positive
			// UIDs are kept. Rows already stored for this parent are not touched on this path.
			if (newVersion)
			{
				foreach (var polozka in list)
				{
					polozka.Id = -1;
					polozka.IdNemovitostDetail = idNemovitostDetail;
					AddItem(db, idNemovitostDetail, polozka);
				}
			}
			else
			{
				// An empty list disables every currently valid row of the parent.
				if (list.Count == 0)
				{
					DisableAll(db, idNemovitostDetail);
				}
				else
				{
					// Loads all types of current rows through the KZ module wrapper, so they can
					// be matched by UID.
					var savedItems = GetList(db, DataHelper.GetDbLibWrapper(Modul.KZ), idNemovitostDetail, TypNemovitosti.Vsechny);

					// zmenene a nove
					foreach (var polozka in list)
					{
						// Items without a UID have never been saved and are inserted; items with
						// one are updated only when a compared field differs from the stored row,
						// and inserted again under their UID when no valid row holds it any more.
						if (polozka.NemovitostDetailPolozkaUID != null)
						{
							// SingleOrDefault throws if two valid rows share a UID.
							var savedItem = savedItems.Where(p => p.NemovitostDetailPolozkaUID == polozka.NemovitostDetailPolozkaUID.Value).SingleOrDefault();
							if (savedItem == null)
							{
								AddItem(db, idNemovitostDetail, polozka);
							}
							else if (polozka.IsChanged(savedItem))
							{
								// UpdateItem targets polozka.Id, so the submitted item must carry
								// the stored row's id; IsChanged does not compare ids.
								UpdateItem(db, polozka);
							}
						}
						else
						{
							AddItem(db, idNemovitostDetail, polozka);
						}
					}

					// smazane
					foreach (var saved in savedItems)
					{
						// A stored row whose UID no submitted item carries is disabled. Items
						// without a UID never match, so they cannot keep a row alive.
						if (!list.Exists(p => p.NemovitostDetailPolozkaUID != null && p.NemovitostDetailPolozkaUID == saved.NemovitostDetailPolozkaUID))
						{
							DisableItem(db, saved.Id);
						}
					}
				}
			}

			// Commits only a transaction this method opened. A caller's transaction is left for
			// the caller to finish.
			if (startedTransaction)
			{
				db.CommitTransaction();
			}
			}
			catch
			{
				if (startedTransaction)
				{
					db.RollbackTransaction();
				}
				throw;
			}
		}

		/// <summary>
		/// Compares seven values; StavOvereniParcely and the UID are ignored. For example,
		/// CisloParcely "12" against a stored "12/1" returns true. The string comparisons call
		/// Equals on this item's values, so those values must not be null.
		/// </summary>
		private bool IsChanged(NemovitostDetailPolozka savedPolozka)
		{
			return !TypNemovitosti_Kod.Equals(savedPolozka.TypNemovitosti_Kod)
				|| !EvidenceParcely.Equals(savedPolozka.EvidenceParcely)
				|| !CisloParcely.Equals(savedPolozka.CisloParcely)
				|| !HelperCommon.EqualsDateTimeNullable(PravoStavbyDo, savedPolozka.PravoStavbyDo)
				|| !HelperCommon.EqualsLongNullable(CastObceId, savedPolozka.CastObceId)
				|| !CisloPopisneEvidencni.Equals(savedPolozka.CisloPopisneEvidencni)
				|| !CisloJednotky.Equals(savedPolozka.CisloJednotky);
		}

		private static void AddItem(cz.belletix.db.DBLib db, long idNemovitostDetail, NemovitostDetailPolozka polozka)
		{
			// The row id comes from SEQ_NEMOVITOST_POLOZKA. VALIDFROM and CREATED share one
			// timestamp, and VALIDTO is the fixed far-future MAXDATE.
			var sqlCommandText = @"INSERT INTO NEMOVITOST_DETAIL_POLOZKA (ID_NEMOVITOST_DETAIL_POLOZKA, ID_NEMOVITOST_DETAIL, ISACTIVE, VALIDFROM, VALIDTO, CREATED, NEMOVITOST_POLOZKA_UID, 
							TYP_NEMOVITOSTI, EVIDENCE_PARCELY, CISLO_PARCELY, PRAVO_STAVBY_DO, ID_CAST_OBCE, CISLO_POPIS_EVID, CISLO_JEDNOTKY)
						VALUES (SEQ_NEMOVITOST_POLOZKA.NEXTVAL, @ID, 1, @NOW, @MAXDATE, @NOW, @UIDP, @TYP, @EV_PAR, @C_PAR, @PRAVO, @ID_COBCE, @C_POP, @C_JED)";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ID", idNemovitostDetail);
			pc.AddDateTime("NOW", DateTime.Now);
			pc.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
			pc.AddString("TYP", polozka.TypNemovitosti_Kod);
			pc.AddString("EV_PAR", polozka.EvidenceParcely);
			pc.AddString("C_PAR", polozka.CisloParcely);
			if (polozka.PravoStavbyDo != null)
			{
				pc.AddDateTime("PRAVO", polozka.PravoStavbyDo.Value);
			}
			else
			{
				// For a null value the placeholder is replaced with a literal NULL in the SQL
				// text, so no parameter is bound for it.
				sqlCommandText = sqlCommandText.Replace("@PRAVO", "NULL");
			}
			// A missing or non-positive CastObceId is stored as NULL.
			if (polozka.CastObceId != null && polozka.CastObceId > 0)
			{
				pc.AddLong("ID_COBCE", polozka.CastObceId.Value);
			}
			else
			{
				sqlCommandText = sqlCommandText.Replace("@ID_COBCE", "NULL");
			}			
			pc.AddString("C_POP", polozka.CisloPopisneEvidencni);
			pc.AddString("C_JED", polozka.CisloJednotky);
			if (polozka.NemovitostDetailPolozkaUID != null && polozka.NemovitostDetailPolozkaUID > 0)
			{
				pc.AddLong("UIDP", polozka.NemovitostDetailPolozkaUID);
			}
			else
			{
				// Items without a positive UID draw a new one from its own sequence inside the
				// INSERT.
				sqlCommandText = sqlCommandText.Replace("@UIDP", "UID_NEMOVITOST_POLOZKA_SEQ.NEXTVAL");
			}

			db.ExecuteNonQuery(sqlCommandText, pc);
		}

		private static void UpdateItem(cz.belletix.db.DBLib db, NemovitostDetailPolozka polozka)
		{
			// Updates the row in place without opening a new validity interval, and clears
			// STAV_OVERENI_PARCELY with every update.
			var sqlCommandText = @"UPDATE NEMOVITOST_DETAIL_POLOZKA 
						SET TYP_NEMOVITOSTI = @TYP, 
							EVIDENCE_PARCELY = @EV_PAR, 
							CISLO_PARCELY = @C_PAR, 
							PRAVO_STAVBY_DO = @PRAVO, 
							ID_CAST_OBCE = @ID_COBCE, 
							CISLO_POPIS_EVID = @C_POP, 
							CISLO_JEDNOTKY = @C_JED,
							LASTMODIFIED = @NOW,
							STAV_OVERENI_PARCELY = NULL
						WHERE ID_NEMOVITOST_DETAIL_POLOZKA = @ID";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ID", polozka.Id);
			pc.AddDateTime("NOW", DateTime.Now);
			pc.AddString("TYP", polozka.TypNemovitosti_Kod);
			pc.AddString("EV_PAR", polozka.EvidenceParcely);
			pc.AddString("C_PAR", polozka.CisloParcely);
			if (polozka.PravoStavbyDo != null)
			{
				pc.AddDateTime("PRAVO", polozka.PravoStavbyDo.Value);
			}
			else
			{
				sqlCommandText = sqlCommandText.Replace("@PRAVO", "NULL");
			}
			if (polozka.CastObceId != null && polozka.CastObceId > 0)
			{
				pc.AddLong("ID_COBCE", polozka.CastObceId.Value);
			}
			else
			{
				sqlCommandText = sqlCommandText.Replace("@ID_COBCE", "NULL");
			}						
			pc.AddString("C_POP", polozka.CisloPopisneEvidencni);
			pc.AddString("C_JED", polozka.CisloJednotky);
			
			db.ExecuteNonQuery(sqlCommandText, pc);
		}

		private static void DisableItem(cz.belletix.db.DBLib db, long id)
		{
			// Setting VALIDTO one second before now, for example 09:59:59 when the clock reads
			// 10:00:00, takes the row out of the "@NOW BETWEEN VALIDFROM AND VALIDTO" filter used
			// by later reads.
			var sqlCommandText = @"UPDATE NEMOVITOST_DETAIL_POLOZKA SET VALIDTO = @BEFORESEC, LASTMODIFIED = @NOW, ISACTIVE = 0 WHERE  ID_NEMOVITOST_DETAIL_POLOZKA = @ID";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ID", id);
			pc.AddDateTime("NOW", DateTime.Now);
			pc.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
			db.ExecuteNonQuery(sqlCommandText, pc);
		}

		public static void DisableAll(cz.belletix.db.DBLib db, long idNemovitostDetail)
		{
			// Unlike DisableItem, this only touches rows whose validity range contains the current
			// time, so rows that are already closed keep their original VALIDTO.
			var sqlCommandText = @"UPDATE NEMOVITOST_DETAIL_POLOZKA SET VALIDTO = @BEFORESEC, LASTMODIFIED = @NOW, ISACTIVE = 0 WHERE ID_NEMOVITOST_DETAIL = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO";

			ParameterCollection pc = new ParameterCollection(db);
			pc.AddLong("ID", idNemovitostDetail);
			pc.AddDateTime("NOW", DateTime.Now);
			pc.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
			db.ExecuteNonQuery(sqlCommandText, pc);
		}
		#endregion
		#endregion

		#region ISerializable
		/// <summary>
		/// Writes ten values, each keyed by its property name as resolved by MembersOf. Id is not
		/// among them.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.IdNemovitostDetail), IdNemovitostDetail);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.TypNemovitosti_Kod), TypNemovitosti_Kod);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.EvidenceParcely), EvidenceParcely);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.CisloParcely), CisloParcely);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.PravoStavbyDo), PravoStavbyDo);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.CastObceId), CastObceId);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.CisloPopisneEvidencni), CisloPopisneEvidencni);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.CisloJednotky), CisloJednotky);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.StavOvereniParcely), StavOvereniParcely);
			info.AddValue(MembersOf<NemovitostDetailPolozka>.GetName(t => t.NemovitostDetailPolozkaUID), NemovitostDetailPolozkaUID);
		}

		/// <summary>
		/// The explicit interface implementation forwards to the public method, so both paths write
		/// the same values.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}
		#endregion
	}
}
