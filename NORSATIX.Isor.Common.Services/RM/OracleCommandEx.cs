using System;
using Oracle.DataAccess.Client;

namespace RM
{
	/// <summary>
	/// Volani procedury balicku (PKG.Proc).
	/// </summary>
	public class OracleCommandEx : OracleCommand
	{
		public OracleCommandEx(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string procName, OracleConnection conn)
			: base(procName, conn)
		{
		}
	}

	/// <summary>
	/// Naplneni DataSetu/DataTable z ref cursoru volane procedury.
	/// </summary>
	public class OracleDataAdapterEx : OracleDataAdapter
	{
		public OracleDataAdapterEx(OracleCommandEx command)
			: base(command)
		{
		}
	}

	/// <summary>
	/// Navratovy kod RM_User_pkg.SaveUser
	/// </summary>
	public enum SaveUserResult
	{
		OK = 0,
		AuthNameExists = 1
	}
}
