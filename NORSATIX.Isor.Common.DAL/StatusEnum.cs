/*
 * Declares status values with fixed integer codes.
 */
namespace NORSATIX.Isor.Common.DAL
{
	/// <summary>
	/// MITEVEX-Status Enumerationstipe
	/// </summary>
	public enum StatusEnum
	{
		InProcess = 1,
		Locked = 2,
		Checked = 3,
		Authorized = 4,
		/// <summary>
		/// Codes jump from 4 to 7; none uses 5 or 6.
		/// </summary>
		Closed = 7,
		Cancelled = 8
	}
}
