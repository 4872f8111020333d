using System;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Core.DMS.Services
{
	/// <summary>
	/// Zpusob ulozeni obsahu dokumentu: vdCommon meni jen stav aktualni verze, vdNewVersion zaklada novou verzi s nahranym souborem
	/// </summary>
	public enum VersionFlag
	{
		vdCommon,
		vdNewVersion
	}

	/// <summary>
	/// Pozadavek na zalozeni dokumentu v DMS (trida, nazev, carovy kod, klient a zajisteni)
	/// </summary>
	[XmlType(Namespace = DmsService.DmsService.Ns)]
	public class ExportRequest
	{
		public string DocumentClass;
		public string DocumentName;
		public string DmsBarcode;
		public string LocalId;
		public string PartyId;
		public string CompanyName;
		public string ClientName;
		public string ClientSurname;
		public string ClientRegistrationNumber;
		public string ClientRemark;
		public string ClientUserAuthName;
		public string CollateralType;
		public string CollateralGroup;
		public string EmployeeFirstName;
		public string EmployeeLastName;
	}

	/// <summary>
	/// Zalozeny dokument
	/// </summary>
	public class DmsInfo
	{
		public string DocumentId { get; set; }
	}

	/// <summary>
	/// Verze dokumentu v DMS
	/// </summary>
	[XmlType("DocumentVersion", Namespace = DmsService.DmsService.Ns)]
	public class DmsDocumentInfo
	{
		public string DocumentId { get; set; }
		public string VersionId { get; set; }
		public string DocumentName { get; set; }
		public string Author { get; set; }
		public string DocumentState { get; set; }
		public string EsdoState { get; set; }
		public DateTime CreationDate { get; set; }
	}
}
