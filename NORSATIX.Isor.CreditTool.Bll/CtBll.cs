/*
 * Backs every query of the Bll classes. Each call gets a DBLib from DatabaseConnections, turns the
 * flat name/value argument list into a ParameterCollection, and passes both to CtData.Select or
 * DBLib.GetObject.
 */
using System.Collections.Generic;
using cz.belletix.db;
using NORSATIX.Isor.Common.DatabaseConnections;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    /// <summary>
    /// Dotazy Bll vrstvy CreditTool nad hlavni databazi; parametry se predavaji dvojicemi jmeno, hodnota.
    /// </summary>
    internal static class CtBll
    {
        internal static List<T> Select<T>(string sql, params object[] parameters) where T : new()
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            return CtData.Select<T>(db, sql, Parameters(db, parameters));
        }

        internal static object GetObject(string sql, params object[] parameters)
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            return db.GetObject(sql, Parameters(db, parameters));
        }

        private static ParameterCollection Parameters(DBLib db, object[] parameters)
        {
            ParameterCollection pc = new ParameterCollection(db);
            // Reads the arguments two at a time, so ("IDDOCUMENT", 5, "TYP", "A") yields two
            // parameters and an empty array yields none. An odd count fails on parameters[i + 1],
            // and a name that is not a string fails the cast.
            for (int i = 0; i < parameters.Length; i += 2)
                pc.Add((string)parameters[i], parameters[i + 1]);
            return pc;
        }
    }
}
