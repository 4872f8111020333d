using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace NORSATIX.Isor.Core.DMS.Services
{
	/// <summary>
	/// Volani DMS: zalozeni dokumentu, ulozeni obsahu/stavu a seznam verzi
	/// </summary>
	public static class DmsCommunicator
	{
		internal static DmsService.DmsService GetService()
		{
			DmsService.DmsService service = new DmsService.DmsService();
			service.Url = ConfigurationManager.AppSettings["DMS_WebService_Url"];
			return service;
		}

		/// <summary>
		/// Zalozi dokument podle pozadavku, autorem je uzivatel pozadavku
		/// </summary>
		public static DmsInfo EntDocument_Create(ExportRequest request)
		{
			return new DmsInfo { DocumentId = GetService().CreateDocument(request, request.ClientUserAuthName) };
		}

		/// <summary>
		/// Nastavi stav dokumentu; s vdNewVersion ulozi nahrany soubor (DmsUtils2.UploadFile) jako novou verzi
		/// </summary>
		public static void EntDocument_SetContent11(string documentId, string fileName, string fileType, string state, VersionFlag flag, string user)
		{
			GetService().SetContent(documentId, fileName, fileType, state, flag == VersionFlag.vdNewVersion, user);
		}

		/// <summary>
		/// Verze dokumentu od nejnovejsi (allVersions false: jen nejnovejsi), pripadne jen ve stavu state
		/// </summary>
		public static List<DmsDocumentInfo> EntDocument_GetList(string documentId, bool allVersions, string state, string user)
		{
			return (GetService().GetList(documentId, allVersions, state, user) ?? new DmsDocumentInfo[0]).ToList();
		}
	}
}
