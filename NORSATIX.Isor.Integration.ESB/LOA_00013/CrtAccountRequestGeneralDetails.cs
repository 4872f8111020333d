using System;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestGeneralDetails
    {

        private System.DateTime accountOpenDateField;

        private bool accountOpenDateFieldSpecified;

        private string feeLevelCodeField;

        private string accountManagerUserIDField;

        private string parentCifIdField;

        private string frequencyTypeField;

        private string weekIdentificationFrequencyField;

        private int dayIdentificationFrequencyField;

        private bool dayIdentificationFrequencyFieldSpecified;

        private int dateIdentificationFrequencyField;

        private bool dateIdentificationFrequencyFieldSpecified;

        private string statementFreqActionCodeForHolidayField;

        private string statementCalendarBaseField;

        private string despatchModeField;

        private System.DateTime nextPrintDateField;

        private bool nextPrintDateFieldSpecified;

        private string notesField;

        private string languageCodeField;




        public System.DateTime accountOpenDate
        {
            get
            {
                return this.accountOpenDateField;
            }
            set
            {
                this.accountOpenDateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountOpenDateSpecified
        {
            get
            {
                return this.accountOpenDateFieldSpecified;
            }
            set
            {
                this.accountOpenDateFieldSpecified = value;
            }
        }


        public string feeLevelCode
        {
            get
            {
                return this.feeLevelCodeField;
            }
            set
            {
                this.feeLevelCodeField = value;
            }
        }


        public string accountManagerUserID
        {
            get
            {
                return this.accountManagerUserIDField;
            }
            set
            {
                this.accountManagerUserIDField = value;
            }
        }


        public string parentCifId
        {
            get
            {
                return this.parentCifIdField;
            }
            set
            {
                this.parentCifIdField = value;
            }
        }


        public string frequencyType
        {
            get
            {
                return this.frequencyTypeField;
            }
            set
            {
                this.frequencyTypeField = value;
            }
        }


        public string weekIdentificationFrequency
        {
            get
            {
                return this.weekIdentificationFrequencyField;
            }
            set
            {
                this.weekIdentificationFrequencyField = value;
            }
        }


        public int dayIdentificationFrequency
        {
            get
            {
                return this.dayIdentificationFrequencyField;
            }
            set
            {
                this.dayIdentificationFrequencyField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dayIdentificationFrequencySpecified
        {
            get
            {
                return this.dayIdentificationFrequencyFieldSpecified;
            }
            set
            {
                this.dayIdentificationFrequencyFieldSpecified = value;
            }
        }


        public int dateIdentificationFrequency
        {
            get
            {
                return this.dateIdentificationFrequencyField;
            }
            set
            {
                this.dateIdentificationFrequencyField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateIdentificationFrequencySpecified
        {
            get
            {
                return this.dateIdentificationFrequencyFieldSpecified;
            }
            set
            {
                this.dateIdentificationFrequencyFieldSpecified = value;
            }
        }


        public string statementFreqActionCodeForHoliday
        {
            get
            {
                return this.statementFreqActionCodeForHolidayField;
            }
            set
            {
                this.statementFreqActionCodeForHolidayField = value;
            }
        }


        public string statementCalendarBase
        {
            get
            {
                return this.statementCalendarBaseField;
            }
            set
            {
                this.statementCalendarBaseField = value;
            }
        }


        public string despatchMode
        {
            get
            {
                return this.despatchModeField;
            }
            set
            {
                this.despatchModeField = value;
            }
        }


        public System.DateTime nextPrintDate
        {
            get
            {
                return this.nextPrintDateField;
            }
            set
            {
                this.nextPrintDateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextPrintDateSpecified
        {
            get
            {
                return this.nextPrintDateFieldSpecified;
            }
            set
            {
                this.nextPrintDateFieldSpecified = value;
            }
        }


        public string notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }


        public string languageCode
        {
            get
            {
                return this.languageCodeField;
            }
            set
            {
                this.languageCodeField = value;
            }
        }
    }
}
