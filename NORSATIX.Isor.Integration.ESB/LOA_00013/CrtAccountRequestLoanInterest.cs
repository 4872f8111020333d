using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestLoanInterest
    {

        private string chargeDemandOverdueAtAndOfMonthField;

        private int chargeOverdueAfterMonthsField;

        private bool chargeOverdueAfterMonthsFieldSpecified;

        private int chargeOverdueAfterDaysField;

        private bool chargeOverdueAfterDaysFieldSpecified;




        public string chargeDemandOverdueAtAndOfMonth
        {
            get
            {
                return this.chargeDemandOverdueAtAndOfMonthField;
            }
            set
            {
                this.chargeDemandOverdueAtAndOfMonthField = value;
            }
        }


        public int chargeOverdueAfterMonths
        {
            get
            {
                return this.chargeOverdueAfterMonthsField;
            }
            set
            {
                this.chargeOverdueAfterMonthsField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeOverdueAfterMonthsSpecified
        {
            get
            {
                return this.chargeOverdueAfterMonthsFieldSpecified;
            }
            set
            {
                this.chargeOverdueAfterMonthsFieldSpecified = value;
            }
        }


        public int chargeOverdueAfterDays
        {
            get
            {
                return this.chargeOverdueAfterDaysField;
            }
            set
            {
                this.chargeOverdueAfterDaysField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeOverdueAfterDaysSpecified
        {
            get
            {
                return this.chargeOverdueAfterDaysFieldSpecified;
            }
            set
            {
                this.chargeOverdueAfterDaysFieldSpecified = value;
            }
        }
    }
}
