/*
 * A plain mutable record for a user, holding name, email, employee code and numeric id.
 */
namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class User 
    {
        private string nameField;

        private string emailField;

        private string employeeCodeField;

        private int idField;




        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public string Email
        {
            get { return this.emailField; }
            set { this.emailField = value; }
        }

        public string EmployeeCode
        {
            get { return this.employeeCodeField; }
            set { this.employeeCodeField = value; }
        }

        public int Id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }
        public override string ToString()
        {
            // Only Id and Name are shown, and Email and EmployeeCode are left out; Id 7 with no
            // Name gives "User{Id:7|Name:} ".
            return "User{" + "" + "Id:" + this.Id.ToString() + "|" + "Name:" + this.Name + "} ";
        }
    }
}
