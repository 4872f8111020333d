/*
 * Plain data holder for a user: four backing fields exposed unchanged through get/set properties
 * with no validation, plus a ToString for logging.
 */
namespace RM
{
    public class User
    {
        private string nameField;
        private string emailField;
        private string employeeCodeField;
        private int idField;

        public string Name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        public string Email
        {
            get
            {
                return emailField;
            }
            set
            {
                emailField = value;
            }
        }

        public string EmployeeCode
        {
            get
            {
                return employeeCodeField;
            }
            set
            {
                employeeCodeField = value;
            }
        }

        public int Id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        /// <summary>
        /// Only Id and Name appear: Id 7 with Name X gives "User{Id:7|Name:X} " with a trailing
        /// space, and a null Name leaves that part empty.
        /// </summary>
        public override string ToString()
        {
            return "User{Id:" + Id.ToString() + "|Name:" + Name + "} ";
        }
    }
}
