using System.Configuration;
using cz.belletix.db;

namespace NORSATIX.Isor.DealPipeline.Common
{
	/// <summary>
	/// Adresář složek - načítá složky z databáze ISOR (connection string "DB").
	/// </summary>
	public static class FolderDirectory
	{
		/// <summary>
		/// Vrátí složku podle ID, null když složka neexistuje.
		/// </summary>
		/// <param name="idSlozky">RM_FOLDER.IDFOLDER</param>
		public static Slozka GetFolder(long idSlozky)
		{
			ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["DB"];
			using (DBLib db = DBLib.CreateDBLib(cs.ProviderName, "", cs.ConnectionString))
			{
				ParameterCollection pc = new ParameterCollection(db);
				pc.AddLong("IDFOLDER", idSlozky);
				long id = db.GetLongResult("select IDFOLDER from RM_FOLDER where IDFOLDER = @IDFOLDER", pc);
				return id == 0 ? null : new Slozka { Id = id };
			}
		}
	}
}
