using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentPlanInstallment
    {

        private string equatedInstallmentsField;

        private int numberOfInstallmentsField;

        private CrtAccountRequestPaymentPlanInstallmentFrequency frequencyField;

        private int dateIdentificationField;

        private bool dateIdentificationFieldSpecified;

        private double amountField;

        private bool amountFieldSpecified;




        public string equatedInstallments
        {
            get
            {
                return this.equatedInstallmentsField;
            }
            set
            {
                this.equatedInstallmentsField = value;
            }
        }


        public int numberOfInstallments
        {
            get
            {
                return this.numberOfInstallmentsField;
            }
            set
            {
                this.numberOfInstallmentsField = value;
            }
        }


        public CrtAccountRequestPaymentPlanInstallmentFrequency frequency
        {
            get
            {
                return this.frequencyField;
            }
            set
            {
                this.frequencyField = value;
            }
        }


        public int dateIdentification
        {
            get
            {
                return this.dateIdentificationField;
            }
            set
            {
                this.dateIdentificationField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateIdentificationSpecified
        {
            get
            {
                return this.dateIdentificationFieldSpecified;
            }
            set
            {
                this.dateIdentificationFieldSpecified = value;
            }
        }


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


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified
        {
            get
            {
                return this.amountFieldSpecified;
            }
            set
            {
                this.amountFieldSpecified = value;
            }
        }
    }
}
