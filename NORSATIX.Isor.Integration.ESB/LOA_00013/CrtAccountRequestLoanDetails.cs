using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestLoanDetails
    {
        private double amountField;

        private int periodMonthsField;

        private bool periodMonthsFieldSpecified;

        private int periodDaysField;

        private bool periodDaysFieldSpecified;

        private string repaymentMethodField;

        private string repaymentRateCodeField;

        private string operativeAccountIDField;

        private string rateBasedOnFirstDrawdownField;

        private string relatedTrancheReferenceNumberField;




        public double amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }


        public int periodMonths
        {
            get
            {
                return this.periodMonthsField;
            }
            set
            {
                this.periodMonthsField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodMonthsSpecified
        {
            get
            {
                return this.periodMonthsFieldSpecified;
            }
            set
            {
                this.periodMonthsFieldSpecified = value;
            }
        }


        public int periodDays
        {
            get
            {
                return this.periodDaysField;
            }
            set
            {
                this.periodDaysField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodDaysSpecified
        {
            get
            {
                return this.periodDaysFieldSpecified;
            }
            set
            {
                this.periodDaysFieldSpecified = value;
            }
        }


        public string repaymentMethod
        {
            get
            {
                return this.repaymentMethodField;
            }
            set
            {
                this.repaymentMethodField = value;
            }
        }


        public string repaymentRateCode
        {
            get
            {
                return this.repaymentRateCodeField;
            }
            set
            {
                this.repaymentRateCodeField = value;
            }
        }


        public string operativeAccountID
        {
            get
            {
                return this.operativeAccountIDField;
            }
            set
            {
                this.operativeAccountIDField = value;
            }
        }


        public string rateBasedOnFirstDrawdown
        {
            get
            {
                return this.rateBasedOnFirstDrawdownField;
            }
            set
            {
                this.rateBasedOnFirstDrawdownField = value;
            }
        }


        public string relatedTrancheReferenceNumber
        {
            get
            {
                return this.relatedTrancheReferenceNumberField;
            }
            set
            {
                this.relatedTrancheReferenceNumberField = value;
            }
        }
    }
}
