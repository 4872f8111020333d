using System.Configuration;
using cz.belletix.db;
using Oracle.DataAccess.Client;

namespace Services.Tests
{
	/// <summary>The portal's connections as the frame makes them (connection string DB of app.config).</summary>
	internal static class Db
	{
		public static DBLib Lib()
		{
			return cz.belletix.isor.Frame.Db.GetConnectionDB();
		}

		public static OracleConnection Ora()
		{
			return cz.belletix.isor.Frame.Db.GetConnection();
		}
	}
}
