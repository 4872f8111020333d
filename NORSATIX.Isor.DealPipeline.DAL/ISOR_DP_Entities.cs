using System;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Data.SqlClient;

namespace NORSATIX.Isor.DealPipeline.DAL
{
    /// <summary>
	/// Datový model - nad tabulkami
	/// </summary>
    public class ISOR_DP_Entities : ObjectContext
    {
        /// <summary>
        /// The query fields are created lazily, the first time the matching Table_ property is
        /// read, and are then reused for the life of the context.
        /// </summary>
        ObjectQuery<Region> _Table_Region;
        ObjectQuery<PracovnikRegionu> _Table_PracovnikRegionu;
        ObjectQuery<NastaveniUzivatele> _Table_NastaveniUzivatele;
        ObjectQuery<TypAnalyzy> _Table_TypAnalyzy;
        ObjectQuery<Nedostupnost> _Table_Nedostupnost;
        ObjectQuery<Fronta> _Table_Fronta;
        ObjectQuery<SlozkaAnalyzy> _Table_SlozkaAnalyzy;

		/// <summary>
		/// Výchozí konstruktor
		/// </summary>
        public ISOR_DP_Entities()
            :
            base("name=ISOR_DP_Entities", "ISOR_DP_Entities")
        {
        }

		/// <summary>
		/// Konstruktor, vstup konfigurace připojení k databázi
		/// </summary>
		/// <param name="connectionString"></param>
        public ISOR_DP_Entities(string connectionString)
            :
            base(connectionString, "ISOR_DP_Entities")
        {
        }

		/// <summary>
		/// Konstruktor s explicitním definováním připojení
		/// </summary>
		/// <param name="connection"></param>
        public ISOR_DP_Entities(EntityConnection connection)
            :
            base(connection, "ISOR_DP_Entities")
        {
        }

		/// <summary>
		/// Region v industry/regionu
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.Region> Table_Region
        {
            get
            {
                if ((this._Table_Region == null))
                {
                    // The entity set name passed here must match the name given to AddObject, or
                    // queries and inserts will point at different sets.
                    this._Table_Region = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.Region>("Table_Region", new ObjectParameter[0]);
                }
                return this._Table_Region;
            }
        }

		/// <summary>
		/// Pracovník přiřazený do regionu.
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu> Table_PracovnikRegionu
        {
            get
            {
                if ((this._Table_PracovnikRegionu == null))
                {
                    this._Table_PracovnikRegionu = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu>("Table_PracovnikRegionu", new ObjectParameter[0]);
                }
                return this._Table_PracovnikRegionu;
            }
        }

		/// <summary>
		/// Nastavení regionů pracovníka.
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.NastaveniUzivatele> Table_NastaveniUzivatele
        {
            get
            {
                if ((this._Table_NastaveniUzivatele == null))
                {
                    this._Table_NastaveniUzivatele = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.NastaveniUzivatele>("Table_NastaveniUzivatele", new ObjectParameter[0]);
                }
                return this._Table_NastaveniUzivatele;
            }
        }

		/// <summary>
		/// Typ analýzy.
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy> Table_TypAnalyzy
        {
            get
            {
                if ((this._Table_TypAnalyzy == null))
                {
                    this._Table_TypAnalyzy = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy>("Table_TypAnalyzy", new ObjectParameter[0]);
                }
                return this._Table_TypAnalyzy;
            }
        }

		/// <summary>
		/// Nedostupnost přidělenná analytikovi.
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.Nedostupnost> Table_Nedostupnost
        {
            get
            {
                if ((this._Table_Nedostupnost == null))
                {
                    this._Table_Nedostupnost = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.Nedostupnost>("Table_Nedostupnost", new ObjectParameter[0]);
                }
                return this._Table_Nedostupnost;
            }
        }

		/// <summary>
		/// Zpráva ve frontě.
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.Fronta> Table_Fronta
        {
            get
            {
                if ((this._Table_Fronta == null))
                {
                    this._Table_Fronta = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.Fronta>("Table_Fronta", new ObjectParameter[0]);
                }
                return this._Table_Fronta;
            }
        }

		/// <summary>
		/// Složka analýz
		/// </summary>
        public ObjectQuery<NORSATIX.Isor.DealPipeline.DAL.SlozkaAnalyzy> Table_SlozkaAnalyzy
        {
            get
            {
                if ((this._Table_SlozkaAnalyzy == null))
                {
                    this._Table_SlozkaAnalyzy = base.CreateQuery<NORSATIX.Isor.DealPipeline.DAL.SlozkaAnalyzy>("Table_SlozkaAnalyzy", new ObjectParameter[0]);
                }
                return this._Table_SlozkaAnalyzy;
            }
        }

		/// <summary>
		/// Helper metoda pro přidání entity Region do kontextu
		/// </summary>
		/// <param name="region"></param>
        public void AddToTable_Region(NORSATIX.Isor.DealPipeline.DAL.Region region)
        {
            // This only adds the object to the context, and it is written to the database at the
            // next SaveChanges.
            base.AddObject("Table_Region", region);
        }
		
		/// <summary>
		/// Helper metoda pro přidání entity PracovníkRegionu do kontextu
		/// </summary>
		/// <param name="pracovnikRegionu"></param>
        public void AddToTable_PracovnikRegionu(NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu pracovnikRegionu)
        {
            base.AddObject("Table_PracovnikRegionu", pracovnikRegionu);
        }
		
		/// <summary>
		/// Helper metoda pro přidání entity NastaveniUzivatele do kontextu
		/// </summary>
		/// <param name="nastaveniUzivatele"></param>
        public void AddToTable_NastaveniUzivatele(NORSATIX.Isor.DealPipeline.DAL.NastaveniUzivatele nastaveniUzivatele)
        {
            base.AddObject("Table_NastaveniUzivatele", nastaveniUzivatele);
        }
		
		/// <summary>
		/// Helper metoda pro přidání entity TypAnalyzy do kontextu
		/// </summary>
		/// <param name="typAnalyzy"></param>
        public void AddToTable_TypAnalyzy(NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy typAnalyzy)
        {
            base.AddObject("Table_TypAnalyzy", typAnalyzy);
        }
		
		/// <summary>
		/// Helper metoda pro přidání entity Nedostupnost do kontextu
		/// </summary>
		/// <param name="nedostupnost"></param>
        public void AddToTable_Nedostupnost(NORSATIX.Isor.DealPipeline.DAL.Nedostupnost nedostupnost)
        {
            base.AddObject("Table_Nedostupnost", nedostupnost);
        }
		
		/// <summary>
		/// Helper metoda pro přidání entity Fronta do kontextu
		/// </summary>
		/// <param name="fronta"></param>
        public void AddToTable_Fronta(NORSATIX.Isor.DealPipeline.DAL.Fronta fronta)
        {
            base.AddObject("Table_Fronta", fronta);
        }
		
		/// <summary>
		/// Helper metoda pro přidání entity SlozkaAnalyzy do kontextu
		/// </summary>
		/// <param name="slozkaAnalyzy"></param>
        public void AddToTable_SlozkaAnalyzy(NORSATIX.Isor.DealPipeline.DAL.SlozkaAnalyzy slozkaAnalyzy)
        {
            base.AddObject("Table_SlozkaAnalyzy", slozkaAnalyzy);
        }

		/// <summary>
		/// Every read creates a new context that the caller owns and must dispose, as the using
		/// blocks in the DAO classes do.
		/// </summary>
		public static ISOR_DP_Entities Context
        {
            get { return new ISOR_DP_Entities(); }
        }

		/// <summary>
		/// Metoda sloužící k získání času databáze
		/// </summary>
        public DateTime GetDatabaseTime()
		{
			// This query is written in Oracle syntax; on PostgreSQL the DUAL view (db/45_dal.sql)
			// gives the SYSDATE column.
			const string sql = "select sysdate from dual";
			return GetDatabaseObject<DateTime>(sql);
		}

		public T GetDatabaseObject<T>(string sql)
		{
			T result = default(T);
			// The entity connection is unwrapped so that raw SQL can be sent through the store
			// connection the context already uses.
			EntityConnection conn = (EntityConnection)Connection;
			DbConnection store = conn.StoreConnection;
			// The starting state is saved so the connection is closed only if this method opened
			// it, and a connection the caller opened stays open.
			ConnectionState initialState = store.State;
			try
			{
				if (initialState != ConnectionState.Open)
				{
					store.Open();
				}
				using (DbCommand cmd = store.CreateCommand())
				{
					cmd.CommandText = sql;
					// The direct cast requires the scalar to be exactly T; a DBNull or a different
					// provider type throws InvalidCastException.
					result = (T)cmd.ExecuteScalar();
				}
			}
			finally
			{
				if (initialState != ConnectionState.Open)
				{
					// The connection is closed in finally, so it is closed even when the command
					// throws.
					store.Close();
				}
			}
			return result;			
		}
    }
}
