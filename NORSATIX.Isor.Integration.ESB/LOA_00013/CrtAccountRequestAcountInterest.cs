using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestAcountInterest
    {
        private double customerPreferedDebitInterestField;

        private bool customerPreferedDebitInterestFieldSpecified;

        private double amountOfDebitPreferentialInterestField;

        private bool amountOfDebitPreferentialInterestFieldSpecified;

        private double spreadField;

        private bool spreadFieldSpecified;

        private string tableCodeField;

        private int periodInMonthsField;

        private bool periodInMonthsFieldSpecified;

        private int periodInDaysField;

        private bool periodInDaysFieldSpecified;

        private string interpolationMethodField;




        public double customerPreferedDebitInterest
        {
            get
            {
                return this.customerPreferedDebitInterestField;
            }
            set
            {
                this.customerPreferedDebitInterestField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customerPreferedDebitInterestSpecified
        {
            get
            {
                return this.customerPreferedDebitInterestFieldSpecified;
            }
            set
            {
                this.customerPreferedDebitInterestFieldSpecified = value;
            }
        }


        public double amountOfDebitPreferentialInterest
        {
            get
            {
                return this.amountOfDebitPreferentialInterestField;
            }
            set
            {
                this.amountOfDebitPreferentialInterestField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountOfDebitPreferentialInterestSpecified
        {
            get
            {
                return this.amountOfDebitPreferentialInterestFieldSpecified;
            }
            set
            {
                this.amountOfDebitPreferentialInterestFieldSpecified = value;
            }
        }


        public double spread
        {
            get
            {
                return this.spreadField;
            }
            set
            {
                this.spreadField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spreadSpecified
        {
            get
            {
                return this.spreadFieldSpecified;
            }
            set
            {
                this.spreadFieldSpecified = value;
            }
        }


        public string tableCode
        {
            get
            {
                return this.tableCodeField;
            }
            set
            {
                this.tableCodeField = value;
            }
        }


        public int periodInMonths
        {
            get
            {
                return this.periodInMonthsField;
            }
            set
            {
                this.periodInMonthsField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodInMonthsSpecified
        {
            get
            {
                return this.periodInMonthsFieldSpecified;
            }
            set
            {
                this.periodInMonthsFieldSpecified = value;
            }
        }


        public int periodInDays
        {
            get
            {
                return this.periodInDaysField;
            }
            set
            {
                this.periodInDaysField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodInDaysSpecified
        {
            get
            {
                return this.periodInDaysFieldSpecified;
            }
            set
            {
                this.periodInDaysFieldSpecified = value;
            }
        }


        public string interpolationMethod
        {
            get
            {
                return this.interpolationMethodField;
            }
            set
            {
                this.interpolationMethodField = value;
            }
        }
    }
}
