/*
 * Holds one list entry with an id, a code, a name and an English name, and copies whole lists
 * entry by entry. Callers can then change the copied items without touching the source items.
 */
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.Lists
{
  public class DraviDorList
  {
    public long Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string EnglishName { get; set; }

		public DraviDorList() { }

    public DraviDorList(long aId, string aCode, string aName, string aEnglishName)
    {
			Id = aId;
			Code = aCode;
			Name = aName;
			EnglishName = aEnglishName;
		}

		/// <summary>
		/// A null list makes the foreach throw NullReferenceException, and an empty list gives a
		/// new empty list.
		/// </summary>
		public static List<DraviDorList> CopyList(List<DraviDorList> from)
		{
			List<DraviDorList> to = new List<DraviDorList>();
			foreach (DraviDorList item in from)
				to.Add(new DraviDorList(item.Id, item.Code, item.Name, item.EnglishName));
			return to;
		}
	}
}
