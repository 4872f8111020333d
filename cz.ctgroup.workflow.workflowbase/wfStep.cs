using System;
using cz.belletix.db;

namespace cz.ctgroup.workflow.workflowbase
{
	/// <summary>
	/// Krok procesu workflow (radek tabulky STEP se sablonou STEPTEMPLATE)
	/// </summary>
	public class wfStep
	{
		private readonly DBLib mDb;

		public long IdStep { get; private set; }

		public wfStep(DBLib aWfDb, long aIdStep)
		{
			mDb = aWfDb;
			IdStep = aIdStep;
		}

		/// <summary>
		/// Kod sablony kroku (napr. ST/0002/00001); null kdyz krok neexistuje.
		/// </summary>
		public string getCodeStepTemplate()
		{
			ParameterCollection pc = new ParameterCollection(mDb);
			pc.AddLong("ID", IdStep);
			return mDb.GetResult("SELECT T.CODE FROM STEPTEMPLATE T JOIN STEP S ON S.IDSTEPTEMPLATE = T.IDSTEPTEMPLATE WHERE S.IDSTEP = @ID", pc);
		}

		/// <summary>
		/// Nastavi vlastnika kroku; aIdUser je uzivatel, ktery zmenu provadi.
		/// </summary>
		public void SetStepOwner(long aIdOwner, long aIdUser)
		{
			ParameterCollection pc = new ParameterCollection(mDb);
			pc.AddLong("ID", IdStep);
			pc.AddLong("IDO", aIdOwner);
			pc.AddLong("IDU", aIdUser);
			pc.AddDateTime("NOW", DateTime.Now);
			mDb.ExecuteNonQuery("UPDATE STEP SET IDOWNER = @IDO, IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDAT = @NOW WHERE IDSTEP = @ID", pc);
		}
	}
}
