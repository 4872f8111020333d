/*
 * Reads and writes REPORT_DUPLICITY rows, where a parent row describes one Zajisteni and child
 * rows point to it through PARENT_ID. Create inserts the parent from a Nemovitost built for the
 * Zajisteni, then inserts each listed Nemovitost as a child of it. GetActualList returns active
 * parents and GetDuplicities returns the active children of one parent. InactiveActual deletes all
 * rows of the table, and GetMailList reads the active recipient addresses from REPORT_MAILLIST.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	public class ReportDuplicityBll
	{
		/// <summary>
		/// Returns only rows with no PARENT_ID, each mapped by ReportDuplicity.CreateFromDataRow;
		/// the query sets no ordering.
		/// </summary>
		public static List<ReportDuplicity> GetActualList(DBLib_Wrapper db)
		{
			List<ReportDuplicity> returnList = new List<ReportDuplicity>();

			string sqlText = "select * from REPORT_DUPLICITY where ISACTIVE = 1 and PARENT_ID is null";

			System.Data.DataTable dt = new System.Data.DataTable();
			db.DBLib.FillDataTable(dt, sqlText);

			foreach (System.Data.DataRow r in dt.Rows)
			{
				var obj = ReportDuplicity.CreateFromDataRow(r);
				returnList.Add(obj);
			}

			return returnList;
		}

		/// <summary>
		/// Returns the active children of parentId, which is passed as a bound parameter rather
		/// than written into the SQL.
		/// </summary>
		public static List<ReportDuplicity> GetDuplicities(DBLib_Wrapper db, long parentId)
		{
			List<ReportDuplicity> returnList = new List<ReportDuplicity>();

			string sqlText = "select * from REPORT_DUPLICITY where ISACTIVE = 1 and PARENT_ID = @PARENT";
			ParameterCollection pc = new ParameterCollection(db.DBLib);
			pc.AddLong("PARENT", parentId);

			System.Data.DataTable dt = new System.Data.DataTable();
			db.DBLib.FillDataTable(dt, sqlText, pc);

			foreach (System.Data.DataRow r in dt.Rows)
			{
				var obj = ReportDuplicity.CreateFromDataRow(r);
				returnList.Add(obj);
			}

			return returnList;
		}

		/// <summary>
		/// The parent Nemovitost is built from z.Id with the "CZ" code; children are inserted in
		/// list order, and an empty list leaves a parent with no children.
		/// </summary>
		public static void Create(DBLib db_dravidor, DBLib_Wrapper db, Zajisteni z, List<Nemovitost> list)
		{
			Nemovitost n = new Nemovitost(db_dravidor, db, "CZ", z.Id);

			// insert parent
			var parentId = InsertRow(db, n, null);

			// insert all childrens
			foreach (Nemovitost n_child in list)
			{
				InsertRow(db, n_child, parentId);
			}
		}

		/// <summary>
		/// Takes the next ID from SEQ_REPORT_DUPLICITY before the insert, so the same value can be
		/// returned as the new row's key for children to reference.
		/// </summary>
		public static long InsertRow(DBLib_Wrapper db, Nemovitost n, long? parentId)
		{
			long id = db.DBLib.GetLongResult("select SEQ_REPORT_DUPLICITY.NEXTVAL from DUAL");

			string sT = @"INSERT INTO REPORT_DUPLICITY (ID_REPORT_DUPLICITY, ISACTIVE, LASTMODIFIED, ZAJISTENI_ID, KOD_ZAJISTENI, NAZEV_ZAJISTENI, TYP_ZAJISTENI, KATASTR, PARENT_ID, CISLO_PARCELY, CISLO_EVIDENCNI) 
						VALUES (@ID, 1, SYSDATE, @ZAJISTENI_ID, @KOD_ZAJISTENI, @NAZEV_ZAJISTENI, @TYP_ZAJISTENI, @KATASTR, @PARENT, @CISLO_PARCELY, @CISLO_EVIDENCNI)";
			ParameterCollection pc = new ParameterCollection(db.DBLib);
			pc.AddLong("ID", id);
			pc.AddLong("ZAJISTENI_ID", n.Id);
			pc.AddString("KOD_ZAJISTENI", n.KodZajisteni);
			pc.AddString("NAZEV_ZAJISTENI", n.Nazev);
			pc.AddString("TYP_ZAJISTENI", n.TypZajisteni.GetStringOrEmpty());
			// A null parentId becomes DBNull.Value so the column is written as SQL NULL, which
			// marks the row as a parent that GetActualList selects.
			pc.Add("PARENT", parentId == null ? (object)DBNull.Value : (object)parentId);

			string katastr, cisloEvidencni, cisloParcely;

			List<string> lCisloEvidencni = new List<string>();
			List<string> lCisloParcely = new List<string>();

			List<string> lKatastr = new List<string>();

			// Collects one KatastralniUzemi string per ListyVlastnictvi entry and, from each
			// entry's Polozky, only the non-empty CisloPopisneEvidencni and CisloParcely values.
			foreach (var nl in n.ListyVlastnictvi)
			{
				lKatastr.Add(nl.KatastralniUzemi.GetStringOrEmpty());

				foreach (var nlp in nl.Polozky)
				{
					if (!string.IsNullOrEmpty(nlp.CisloPopisneEvidencni))
					{
						lCisloEvidencni.Add(nlp.CisloPopisneEvidencni);
					}

					if (!string.IsNullOrEmpty(nlp.CisloParcely))
					{
						lCisloParcely.Add(nlp.CisloParcely);
					}
				}
			}

			// Each list is joined with ", ": for example, parcels "12" and "15/3" give "12, 15/3",
			// and an empty list gives an empty string.
			katastr = String.Join(", ", lKatastr.ToArray());
			cisloEvidencni = String.Join(", ", lCisloEvidencni.ToArray());
			cisloParcely = String.Join(", ", lCisloParcely.ToArray());

			pc.AddString("KATASTR", katastr);
			pc.AddString("CISLO_PARCELY", cisloParcely);
			pc.AddString("CISLO_EVIDENCNI", cisloEvidencni);

			db.DBLib.ExecuteNonQuery(sT, pc);

			return id;
		}

		/// <summary>
		/// Each EMAIL value goes through Convert.ToString, so a database null becomes an empty
		/// string.
		/// </summary>
		public static List<string> GetMailList(DBLib_Wrapper db)
		{
			string sqlText = "select EMAIL from REPORT_MAILLIST where ISACTIVE = 1";

			System.Data.DataTable dt = new System.Data.DataTable();
			db.DBLib.FillDataTable(dt, sqlText);

			List<string> returnList = new List<string>();

			foreach (System.Data.DataRow r in dt.Rows)
			{
				returnList.Add(Convert.ToString(r["EMAIL"]));
			}

			return returnList;
		}

		/// <summary>
		/// Removes every row, parents and children, active or not, because the statement has no
		/// filter.
		/// </summary>
		public static void InactiveActual(DBLib_Wrapper db)
		{
			string sqlText = "delete from REPORT_DUPLICITY";

			db.DBLib.ExecuteNonQuery(sqlText);
		}
	}
}
