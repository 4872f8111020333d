/*
 * A plain mutable record for a role type, holding name, description and code. Having no ToString
 * override, it prints as its type name.
 */
namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class RoleType 
    {

        private string nameField;

        private string descriptionField;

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

        public string Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }
    }
}
