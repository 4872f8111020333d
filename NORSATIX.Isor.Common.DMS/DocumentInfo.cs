/*
 * Carries a PDF and its metadata into DmsUtils.SendToDMS, which saves the bytes to the file store
 * under DocumentName and writes the other fields into an RM_EXPORTDMS row.
 */
namespace NORSATIX.Isor.Common.DMS
{
	public class DocumentInfo
	{
		public long LocalIdentifier;
		public byte[] DocumentData;
		public string DocumentName;
		public string DocumentClass;
		public string DmsBarcode;
		public string AgreementNumber;
		public string PartyId;
		public string CompanyName;
		public string ClientSurname;
		public string ClientName;
		public string DmsId;
		public long IdUser;
		public string UserAuthName;
	}
}
