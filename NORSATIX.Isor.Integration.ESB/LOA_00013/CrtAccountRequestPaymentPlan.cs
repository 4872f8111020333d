using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentPlan
    {
        private CrtAccountRequestPaymentPlanInstallment installmentField;

        private CrtAccountRequestPaymentPlanInterestFrequency interestFrequencyField;

        private CrtAccountRequestPaymentPlanMoratoriumPeriod moratoriumPeriodField;

        public CrtAccountRequestPaymentPlanInstallment installment
        {
            get
            {
                return this.installmentField;
            }
            set
            {
                this.installmentField = value;
            }
        }

        public CrtAccountRequestPaymentPlanInterestFrequency interestFrequency
        {
            get
            {
                return this.interestFrequencyField;
            }
            set
            {
                this.interestFrequencyField = value;
            }
        }

        public CrtAccountRequestPaymentPlanMoratoriumPeriod moratoriumPeriod
        {
            get
            {
                return this.moratoriumPeriodField;
            }
            set
            {
                this.moratoriumPeriodField = value;
            }
        }
    }
}
