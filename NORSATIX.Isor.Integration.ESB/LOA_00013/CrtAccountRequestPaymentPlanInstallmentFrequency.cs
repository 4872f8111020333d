using System;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentPlanInstallmentFrequency
    {

        private System.DateTime startDateField;

        private bool startDateFieldSpecified;

        private string typeField;

        private string weekNumberField;

        private int weekDayField;

        private bool weekDayFieldSpecified;

        private string actionCodeForHolidayField;




        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }
            set
            {
                this.startDateFieldSpecified = value;
            }
        }


        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }


        public string weekNumber
        {
            get
            {
                return this.weekNumberField;
            }
            set
            {
                this.weekNumberField = value;
            }
        }


        public int weekDay
        {
            get
            {
                return this.weekDayField;
            }
            set
            {
                this.weekDayField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weekDaySpecified
        {
            get
            {
                return this.weekDayFieldSpecified;
            }
            set
            {
                this.weekDayFieldSpecified = value;
            }
        }


        public string actionCodeForHoliday
        {
            get
            {
                return this.actionCodeForHolidayField;
            }
            set
            {
                this.actionCodeForHolidayField = value;
            }
        }
    }
}
