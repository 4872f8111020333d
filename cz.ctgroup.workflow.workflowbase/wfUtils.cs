using cz.belletix.db;

namespace cz.ctgroup.workflow.workflowbase
{
	/// <summary>
	/// Dotazy nad procesy workflow (tabulky STEP, STEPTEMPLATE v databazi workflow)
	/// </summary>
	public static class wfUtils
	{
		/// <summary>
		/// Vrati aktivni krok procesu (posledni zalozeny aktivni krok), 0 kdyz proces aktivni krok nema.
		/// </summary>
		public static long GetActiveStep(DBLib aWfDb, long aIdProcess)
		{
			ParameterCollection pc = new ParameterCollection(aWfDb);
			pc.AddLong("IDP", aIdProcess);
			return aWfDb.GetLongResult("SELECT MAX(IDSTEP) FROM STEP WHERE IDPROCESS = @IDP AND ACTIVE = 'Y'", pc);
		}
	}
}
