/*
 * A plain mutable record for a group type, holding name, description and code, used as the
 * GroupType of a Group.
 */
namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class GroupType 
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

        public override string ToString()
        {
            // Only Code and Name are printed, and null values print as empty text, so Code "A"
            // with no Name gives "GroupType{Code:A|Name:} ".
            return "GroupType{" + "" + "Code:" + this.Code + "|Name:" + this.Name + "} ";
        }
    }
}
