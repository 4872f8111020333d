/*
 * Extension used by the option validators: it adds a localized missing-field line to the list when
 * a value is absent.
 */
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
  internal static class ValidationExt
  {
    public static bool ValidatePresence(this object obj, string name, string side, List<string> list)
    {
      // An empty nullable value boxes to null here, so a DateTime? with no value counts as
      // missing.
      if (obj == null)
      {
        list.Add(" - "+Resources.ResUtils.GetString(name) + " ("+side+") ");
        return false;
      }
      return true;
    }
  }
}
