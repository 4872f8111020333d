// Stand-in for ODP.NET Oracle.DataAccess.Client.OracleDbType: the parameter types the callers name, mapped to PostgreSQL types.
namespace Oracle.DataAccess.Client
{
	public enum OracleDbType
	{
		Varchar2,
		Int32,
		Int64,
		Date,
		RefCursor
	}
}
