/*
 * A plain mutable record for a role, holding name, description and code, plus the RoleType object
 * it belongs to.
 */
namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class Role
    {
        private string nameField;

        private string descriptionField;

        private RoleType roleTypeField;

        private string codeField;


        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        public RoleType RoleType
        {
            get { return this.roleTypeField; }
            set { this.roleTypeField = value; }
        }

        public string Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        public override string ToString()
        {
            // Unlike Group, this includes Description but not the type object; null values print
            // as empty text.
            return "Role{" + "" + "Code:" + this.Code + "|Name:" + this.Name + "|Description:" + this.Description + "} ";
        }
    }
}
