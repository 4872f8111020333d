/*
 * A plain mutable record for a group: its name, description and code, plus the GroupType object it
 * belongs to.
 */
namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class Group 
    {

        private string nameField;

        private string descriptionField;

        private GroupType groupTypeField;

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

        public GroupType GroupType
        {
            get { return this.groupTypeField; }
            set { this.groupTypeField = value; }
        }

        public string Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        public override string ToString()
        {
            // String concatenation turns a null Code, Name or GroupType into empty text instead of
            // throwing, and a set GroupType is embedded through its own ToString, e.g.
            // "Group{Code:A|Name:B|GroupType:GroupType{Code:T|Name:N} } "; Description is left
            // out.
            return "Group{" + "" + "Code:"+this.Code+"|Name:"+this.Name+"|GroupType:"+ this.GroupType + "} ";
        }  
    }

}
