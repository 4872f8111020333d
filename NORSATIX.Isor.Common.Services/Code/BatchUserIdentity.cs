/*
 * Supplies a fixed batch identity with IdUser 997 and ShortName "BATCH_SUBJECT". DisplayName and
 * Name have private setters that are never used here, so they stay null.
 */
using NORSATIX.Isor.Common.Utils.Interfaces;

namespace NORSATIX.Isor.Common.Services.Code
{
	internal class BatchUserIdentity : IUserIdentity
	{
		public int IdUser { get; set; }
		public string ShortName { get; private set; }
		public int IdAdminUser { get; set; }
		public string LangCode { get; set; }
		public string AuthName { get; set; }
		public string DisplayName { get; private set; }
		public string Name { get; private set; }

		public BatchUserIdentity()
		{
			IdUser = 997;
			ShortName = "BATCH_SUBJECT";
		}
	}
}
