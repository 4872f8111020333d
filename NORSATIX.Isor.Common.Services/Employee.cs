/*
 * Plain data holder for an employee's identity, contact details and organisational codes, with no
 * behaviour of its own.
 */
using cz.belletix.db;


namespace NORSATIX.Isor.Common.Services
{
	public class Employee
	{


		public int EmployeeId { get; set; }
		public string AuthName { get; set; }
		public string Name { get; set; }
		public string ForeName { get; set; }
		public string SurName { get; set; }
		public string Email { get; set; }
		public string PositionCode { get; set; }
		public string DepartmentCode { get; set; }
		public string LocationCode { get; set; }
	}
}
