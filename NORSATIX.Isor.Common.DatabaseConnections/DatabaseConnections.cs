/*
 * Gives callers a static way to get a DBLib connection by forwarding to Db.GetConnectionDB.
 */
using cz.belletix.db;
using cz.belletix.isor.Frame;

namespace NORSATIX.Isor.Common.DatabaseConnections
{
    public class DatabaseConnections
    {
        public static DBLib GetConnectionDB()
        {
            return Db.GetConnectionDB();
        }
    }
}
