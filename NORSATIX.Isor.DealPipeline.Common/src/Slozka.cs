namespace NORSATIX.Isor.DealPipeline.Common
{
	/// <summary>
	/// Složka (folder) obchodního případu.
	/// </summary>
	public class Slozka
	{
		/// <summary>ID složky (RM_FOLDER.IDFOLDER)</summary>
		public long Id { get; set; }
	}
}
