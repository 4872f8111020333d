/*
 * Loads sector rows from RM_SECTOR into Sector objects, with a display language chosen per object.
 * Every lookup builds its SQL from the shared column list (or the same five columns in the NACE
 * query) and copies each row through Fill. The instance is then read-only to outside code. Lookups
 * can be limited to rows whose VALIDFROM–VALIDTO window contains the database's current date.
 * CheckIdSectorByValidityOrCode combines the id and code lookups to map a possibly expired sector
 * id to a currently valid one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using cz.belletix.db;

using NORSATIX.Isor.Common.DatabaseConnections;


namespace NORSATIX.Isor.Common.Lists
{
	public class Sector
	{
		/// <summary>
		/// Only the exact value "ENG" switches Name to English. Any other value, including the
		/// default "CZ", gives the Czech name.
		/// </summary>
		protected string LANG = "CZ";

		#region fields
		public long Id { get; protected set; }
		public string Code { get; protected set; }
		public string CodeNumber { get; protected set; }
		public string NameCz { get; protected set; }
		public string NameEn { get; protected set; }
		/// <summary>
		/// Uses the language-dependent Name, so Code "A" with Czech name "X" shows as "A - X".
		/// </summary>
		public string DisplayField { get { return String.Format("{0} - {1}", this.Code, this.Name); } }
		#endregion

		public string Name
		{
			get
			{
				if (LANG == "ENG")
					return NameEn;
				return NameCz;
			}
		}

		protected Sector()
		{
		}

		public static Sector GetById(long id)
		{
			return GetById(id, "CZ");
		}
		public static Sector GetById(long id, bool onlyValid)
		{
			using (var db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
			{
				return GetById(db, id, "CZ", onlyValid);
			}
		}
		public static Sector GetById(long id, String lang)
		{
			using (var db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
			{
				return GetById(db, id, lang);
			}
		}
		public static Sector GetById(DBLib db, long id)
		{
			return GetById(db, id, "CZ");
		}
		public static Sector GetById(DBLib db, long id, bool onlyValid)
		{
			return GetById(db, id, "CZ", onlyValid);
		}
		public static Sector GetById(DBLib db, long id, String lang)
		{
			return GetById(db, id, lang, false);
		}
		/// <summary>
		/// Takes only the first row returned and yields null when there is none. LANG is set here
		/// because Name reads it on every access.
		/// </summary>
		public static Sector GetById(DBLib db, long id, String lang, bool onlyValid)
		{
			Sector ret = null;

			string sql = sqlSelectString + "where IDSECTOR = @ID" + (onlyValid ? "  AND SYSDATE BETWEEN VALIDFROM AND VALIDTO" : "");

			ParameterCollection _params = new ParameterCollection(db);
			_params.AddLong("ID", id);

			DataTable dt = new DataTable();
			db.FillDataTable(dt, sql, _params);
			if (dt.Rows.Count > 0)
			{
				ret = new Sector();
				ret.LANG = lang;
				Fill(dt.Rows[0], ref ret);
			}

			return ret;
		}

		/// <summary>
		/// Returns Czech names only, and opens its own connection instead of taking one from the
		/// caller.
		/// </summary>
		public static Sector GetValidByCode(string code)
		{
			using (var db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
			{
				Sector ret = null;

				string sql = sqlSelectString + "where CODE = @C AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";

				ParameterCollection _params = new ParameterCollection(db);
				_params.AddString("C", code);

				DataTable dt = new DataTable();
				db.FillDataTable(dt, sql, _params);
				if (dt.Rows.Count > 0)
				{
					ret = new Sector();
					ret.LANG = "CZ";
					Fill(dt.Rows[0], ref ret);
				}

				return ret;
			}
		}

		public static List<Sector> GetList()
		{
			return GetList("CZ");
		}

		public static List<Sector> GetList(String lang)
		{
			using (var db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
			{
				List<Sector> list = new List<Sector>();

				// The query has no parameters, so null is passed instead of a collection.
				string sql = sqlSelectString + "where SYSDATE BETWEEN VALIDFROM AND VALIDTO";

				DataTable dt = new DataTable();
				db.FillDataTable(dt, sql, null);
				foreach (DataRow dr in dt.Rows)
				{
					Sector _a = new Sector();
					_a.LANG = lang;
					Fill(dr, ref _a);
					list.Add(_a);
				}

				return list;
			}
		}
		/// <summary>
		/// Tries three steps in order: the id as a valid sector, then the id at any validity, then
		/// a currently valid sector with that row's code. For example, if id 5 has expired and has
		/// code "C1", and valid row 9 also has code "C1", the result is 9.
		/// </summary>
		public static long? CheckIdSectorByValidityOrCode(DBLib db, Object id)
		{
			if (id == null)
				return null;

			var sector = GetById(db, Convert.ToInt64(id), true);

			if (sector != null)
				return sector.Id;

			var sectorInvalid = GetById(db, Convert.ToInt64(id), false);

			if (sectorInvalid == null)
				return null;

			// Runs on a new connection, not the db passed in.
			var sectorValidByCode = GetValidByCode(sectorInvalid.Code);

			if (sectorValidByCode != null)
				return sectorValidByCode.Id;

			return null;
		}


		//--------------------------------------------Helpers, Conversions, ...----------

		protected static string sqlSelectString = "select IDSECTOR, CODE, CODE_NUMBER, NAME_CZ, NAME_EN from RM_SECTOR ";

		public static List<Sector> GetListByNaceCode(long idNaceCode)
		{
			return GetListByNaceCode(idNaceCode, "CZ");
		}

		public static List<Sector> GetListByNaceCode(long idNaceCode, String lang)
		{
			using (var db = DatabaseConnections.DatabaseConnections.GetConnectionDB())
			{
				List<Sector> list = new List<Sector>();

				// A sector is returned only when the sector, the industry and the NACE link are
				// all valid now. Using IN returns each sector once, even when several industries
				// lead to it.
				string sql = @"select IDSECTOR, CODE, CODE_NUMBER, NAME_CZ, NAME_EN 
											from RM_SECTOR
											where IDSECTOR in (select IDSECTOR from RM_INDUSTRY I inner join RM_NACECODEINDUSTRY NI on NI.IDINDUSTRY = I.IDINDUSTRY
											where sysdate between NI.VALIDFROM and NI.VALIDTO
											and sysdate between I.VALIDFROM and I.VALIDTO and NI.IDNACECODE = @IDNACECODE) and sysdate between VALIDFROM and VALIDTO";

				DataTable dt = new DataTable();
				ParameterCollection _params = new ParameterCollection(db);
				_params.AddLong("IDNACECODE", idNaceCode);
				db.FillDataTable(dt, sql, _params);
				foreach (DataRow dr in dt.Rows)
				{
					Sector _a = new Sector();
					_a.LANG = lang;
					Fill(dr, ref _a);
					list.Add(_a);
				}

				return list;
			}
		}

		/// <summary>
		/// Does not set LANG, so callers must assign it themselves. The column names must match the
		/// select lists above.
		/// </summary>
		protected static void Fill(DataRow dr, ref Sector target)
		{
			target.Id = dr.GetLong("IDSECTOR");
			target.Code = dr.GetString("CODE");
			target.CodeNumber = dr.GetString("CODE_NUMBER");
			target.NameCz = dr.GetString("NAME_CZ");
			target.NameEn = dr.GetString("NAME_EN");
		}
	}
}
