/*
 * Fetches partners through SubjectDirectoryAdapter, either by search fields with some ids excluded
 * or singly by id, and passes the caller's user name through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NORSATIX.Isor.KartaZajisteni.Common;
using cz.belletix.db;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	public static class PartneriBll
	{
		public static IEnumerable<Partner> GetFilteredPartneri(DBLib db, string nazevPrijmeni, string jmeno,
			string icRc, List<long> filteredIds, string userName)
		{
			List<Partner> list = SubjectDirectoryAdapter.GetPartneri(db, nazevPrijmeni, jmeno, icRc, userName).ToList();
			// A null or empty exclusion list keeps every returned partner; otherwise each partner
			// whose Id it contains is removed.
			if (filteredIds != null && filteredIds.Count > 0)
			{
				list.RemoveAll(p => filteredIds.Contains(p.Id));
			}
			return list;
		}

		public static Partner GetPartnerById(DBLib db, long idPartner, string userName)
		{
			return SubjectDirectoryAdapter.GetPartnerByIdPartner(db, idPartner, userName);
		}
	}
}
