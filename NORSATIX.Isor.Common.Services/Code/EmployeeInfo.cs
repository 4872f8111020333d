/*
 * Serializable employee record with a static helper that maps an employee type string to a SQL
 * parameter name.
 */
using System;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Common.Services.Code
{
	[Serializable]
	public class EmployeeInfo
	{
		public string Type { get; set; }

		public string Code { get; set; }

		public string Name { get; set; }

		public string Email { get; set; }

		public int IdUser { get; set; }

		/// <summary>
		/// Matching is exact and case-sensitive. Only the three listed PrimaryCare types map to a
		/// name, and any other value, including null, returns null.
		/// </summary>
		public static string GetSqlParamaterName(string type)
		{
			switch (type)
			{
				case "PrimaryCare.Business":
					return "PpTrader";
				case "PrimaryCare.RiskManager":
					return "PpRiskWorker";
				case "PrimaryCare.RiskAnalyst":
					return "PpAnalyst";
				default:
					return null;
			}
		}
	}
}
