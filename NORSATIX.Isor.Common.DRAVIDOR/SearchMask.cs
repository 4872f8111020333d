/*
 * A code and value pair held as plain mutable strings, with no checks on either.
 */
namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class SearchMask 
    {

        private string codeField;

        private string valueField;

        public string Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
}
