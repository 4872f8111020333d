using System;
using Oracle.DataAccess.Client;
using log4net;

namespace RM
{
	/// <summary>
	/// Volani procedury balicku (PKG.Proc) jmenem prihlaseneho uzivatele; volani se zapisuje do logu.
	/// </summary>
	public class OracleCommandEx : OracleCommand
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(OracleCommandEx));
		private readonly NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity;

		public OracleCommandEx(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string procName, OracleConnection conn)
			: base(procName, conn)
		{
			this.userIdentity = userIdentity;
		}

		public override int ExecuteNonQuery()
		{
			log.DebugFormat("{0} ({1})", CommandText, userIdentity == null ? "" : userIdentity.ShortName);
			return base.ExecuteNonQuery();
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
