using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0", IsNullable = false)]
    public class CrtAccountRequest
    {

        private string customerInformationFileIdField;

        private string serviceOutletIdField;

        private string currencyCodeField;

        private string schemeCodeField;

        private string permanentAccountNumberField;

        private string syndicatedLoanAccountTypeField;

        private string trancheReferenceNumberField;

        private CrtAccountRequestGeneralDetails generalDetailsField;

        private CrtAccountRequestAcountInterest acountInterestField;

        private CrtAccountRequestLoanDetails loanDetailsField;

        private CrtAccountRequestLoanInterest loanInterestField;

        private CrtAccountRequestPaymentPlan paymentPlanField;

        private CrtAccountRequestPaymentSchedule[] paymentSchedulesField;

        private CrtAccountRequestRelatedPartyDetail[] relatedPartyDetailsField;

        private CrtAccountRequestAccountLimits accountLimitsField;

        private CrtAccountRequestIntSlab[] intSlabsField;

        private CrtAccountRequestFee[] feesField;

        private CrtAccountRequestInternalNote[] internalNotesField;

        private CrtAccountRequestOthers othersField;

        private CrtAccountRequestLinkedAccount[] linkedAccountsField;

        private CrtAccountRequestMisCodes misCodesField;

        private CrtAccountRequestBusinessInfo businessInfoField;

        private CrtAccountRequestMultiSourceInstruction[] multiSourceInstructionsField;

        private string capitalizeInterestAvailabilityPeriodField;

        private System.DateTime availabiltyPeriodEndDateField;

        private double commitFeePercentField;

        private bool commitFeePercentFieldSpecified;

        private int[] noDaysForCommitFeesField;

        private string autoReshedulingFlagField;

        private System.DateTime autoReshedulingDateField;

        private bool autoReshedulingDateFieldSpecified;

        private string reshedulingByTenorOrAmtFlagField;

        private string carryOverDemandsField;

        private double amountForReshedulingField;

        private bool amountForReshedulingFieldSpecified;

        private string capitalizeInterestOnRephasementField;

        private double loanPrincipalForDrawdownsField;

        private bool loanPrincipalForDrawdownsFieldSpecified;

        private double loanPrincipalForCapitalizationField;

        private bool loanPrincipalForCapitalizationFieldSpecified;

        private string capitalizeMulitpleFacilityFlagField;

        private string additionallFacilityNumberField;

        private string compareFixRateField;

        private string fixedInterestRateCodeField;

        private int fixedInterestPeriodInMonthsField;

        private bool fixedInterestPeriodInMonthsFieldSpecified;

        private int fixedInterestPerdiodInDaysField;

        private bool fixedInterestPerdiodInDaysFieldSpecified;

        private double fixedRateForComparisonField;

        private bool fixedRateForComparisonFieldSpecified;

        private int autoCloseAfterField;

        private CrtAccountRequestInbuiltInsurance[] inbuiltInsurancesField;

        private CrtAccountRequestOptInsurance[] optInsurancesField;

        private string accountIdSystemGenerationFlagField;

        private System.DateTime commitmentFeeStartDateField;

        private bool commitmentFeeStartDateFieldSpecified;

        private string repricingHolidayHandlingField;

        private string productClassField;

        private string productGroupField;




        public string customerInformationFileId
        {
            get
            {
                return this.customerInformationFileIdField;
            }
            set
            {
                this.customerInformationFileIdField = value;
            }
        }


        public string serviceOutletId
        {
            get
            {
                return this.serviceOutletIdField;
            }
            set
            {
                this.serviceOutletIdField = value;
            }
        }


        public string currencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }


        public string schemeCode
        {
            get
            {
                return this.schemeCodeField;
            }
            set
            {
                this.schemeCodeField = value;
            }
        }


        public string permanentAccountNumber
        {
            get
            {
                return this.permanentAccountNumberField;
            }
            set
            {
                this.permanentAccountNumberField = value;
            }
        }


        public string syndicatedLoanAccountType
        {
            get
            {
                return this.syndicatedLoanAccountTypeField;
            }
            set
            {
                this.syndicatedLoanAccountTypeField = value;
            }
        }


        public string trancheReferenceNumber
        {
            get
            {
                return this.trancheReferenceNumberField;
            }
            set
            {
                this.trancheReferenceNumberField = value;
            }
        }


        public CrtAccountRequestGeneralDetails generalDetails
        {
            get
            {
                return this.generalDetailsField;
            }
            set
            {
                this.generalDetailsField = value;
            }
        }


        public CrtAccountRequestAcountInterest acountInterest
        {
            get
            {
                return this.acountInterestField;
            }
            set
            {
                this.acountInterestField = value;
            }
        }


        public CrtAccountRequestLoanDetails loanDetails
        {
            get
            {
                return this.loanDetailsField;
            }
            set
            {
                this.loanDetailsField = value;
            }
        }


        public CrtAccountRequestLoanInterest loanInterest
        {
            get
            {
                return this.loanInterestField;
            }
            set
            {
                this.loanInterestField = value;
            }
        }


        public CrtAccountRequestPaymentPlan paymentPlan
        {
            get
            {
                return this.paymentPlanField;
            }
            set
            {
                this.paymentPlanField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("paymentSchedule", IsNullable = false)]
        public CrtAccountRequestPaymentSchedule[] paymentSchedules
        {
            get
            {
                return this.paymentSchedulesField;
            }
            set
            {
                this.paymentSchedulesField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("relatedPartyDetail", IsNullable = false)]
        public CrtAccountRequestRelatedPartyDetail[] relatedPartyDetails
        {
            get
            {
                return this.relatedPartyDetailsField;
            }
            set
            {
                this.relatedPartyDetailsField = value;
            }
        }


        public CrtAccountRequestAccountLimits accountLimits
        {
            get
            {
                return this.accountLimitsField;
            }
            set
            {
                this.accountLimitsField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("intSlab", IsNullable = false)]
        public CrtAccountRequestIntSlab[] intSlabs
        {
            get
            {
                return this.intSlabsField;
            }
            set
            {
                this.intSlabsField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("fee", IsNullable = false)]
        public CrtAccountRequestFee[] fees
        {
            get
            {
                return this.feesField;
            }
            set
            {
                this.feesField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("internalNote", IsNullable = false)]
        public CrtAccountRequestInternalNote[] internalNotes
        {
            get
            {
                return this.internalNotesField;
            }
            set
            {
                this.internalNotesField = value;
            }
        }


        public CrtAccountRequestOthers others
        {
            get
            {
                return this.othersField;
            }
            set
            {
                this.othersField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("linkedAccount", IsNullable = false)]
        public CrtAccountRequestLinkedAccount[] linkedAccounts
        {
            get
            {
                return this.linkedAccountsField;
            }
            set
            {
                this.linkedAccountsField = value;
            }
        }


        public CrtAccountRequestMisCodes misCodes
        {
            get
            {
                return this.misCodesField;
            }
            set
            {
                this.misCodesField = value;
            }
        }


        public CrtAccountRequestBusinessInfo businessInfo
        {
            get
            {
                return this.businessInfoField;
            }
            set
            {
                this.businessInfoField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("multiSourceInstruction", IsNullable = false)]
        public CrtAccountRequestMultiSourceInstruction[] multiSourceInstructions
        {
            get
            {
                return this.multiSourceInstructionsField;
            }
            set
            {
                this.multiSourceInstructionsField = value;
            }
        }


        public string capitalizeInterestAvailabilityPeriod
        {
            get
            {
                return this.capitalizeInterestAvailabilityPeriodField;
            }
            set
            {
                this.capitalizeInterestAvailabilityPeriodField = value;
            }
        }


        public System.DateTime availabiltyPeriodEndDate
        {
            get
            {
                return this.availabiltyPeriodEndDateField;
            }
            set
            {
                this.availabiltyPeriodEndDateField = value;
            }
        }


        public double commitFeePercent
        {
            get
            {
                return this.commitFeePercentField;
            }
            set
            {
                this.commitFeePercentField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commitFeePercentSpecified
        {
            get
            {
                return this.commitFeePercentFieldSpecified;
            }
            set
            {
                this.commitFeePercentFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("noDaysForCommitFee", IsNullable = false)]
        public int[] noDaysForCommitFees
        {
            get
            {
                return this.noDaysForCommitFeesField;
            }
            set
            {
                this.noDaysForCommitFeesField = value;
            }
        }


        public string autoReshedulingFlag
        {
            get
            {
                return this.autoReshedulingFlagField;
            }
            set
            {
                this.autoReshedulingFlagField = value;
            }
        }


        public System.DateTime autoReshedulingDate
        {
            get
            {
                return this.autoReshedulingDateField;
            }
            set
            {
                this.autoReshedulingDateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoReshedulingDateSpecified
        {
            get
            {
                return this.autoReshedulingDateFieldSpecified;
            }
            set
            {
                this.autoReshedulingDateFieldSpecified = value;
            }
        }


        public string reshedulingByTenorOrAmtFlag
        {
            get
            {
                return this.reshedulingByTenorOrAmtFlagField;
            }
            set
            {
                this.reshedulingByTenorOrAmtFlagField = value;
            }
        }


        public string carryOverDemands
        {
            get
            {
                return this.carryOverDemandsField;
            }
            set
            {
                this.carryOverDemandsField = value;
            }
        }


        public double amountForResheduling
        {
            get
            {
                return this.amountForReshedulingField;
            }
            set
            {
                this.amountForReshedulingField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountForReshedulingSpecified
        {
            get
            {
                return this.amountForReshedulingFieldSpecified;
            }
            set
            {
                this.amountForReshedulingFieldSpecified = value;
            }
        }


        public string capitalizeInterestOnRephasement
        {
            get
            {
                return this.capitalizeInterestOnRephasementField;
            }
            set
            {
                this.capitalizeInterestOnRephasementField = value;
            }
        }


        public double loanPrincipalForDrawdowns
        {
            get
            {
                return this.loanPrincipalForDrawdownsField;
            }
            set
            {
                this.loanPrincipalForDrawdownsField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loanPrincipalForDrawdownsSpecified
        {
            get
            {
                return this.loanPrincipalForDrawdownsFieldSpecified;
            }
            set
            {
                this.loanPrincipalForDrawdownsFieldSpecified = value;
            }
        }


        public double loanPrincipalForCapitalization
        {
            get
            {
                return this.loanPrincipalForCapitalizationField;
            }
            set
            {
                this.loanPrincipalForCapitalizationField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loanPrincipalForCapitalizationSpecified
        {
            get
            {
                return this.loanPrincipalForCapitalizationFieldSpecified;
            }
            set
            {
                this.loanPrincipalForCapitalizationFieldSpecified = value;
            }
        }


        public string capitalizeMulitpleFacilityFlag
        {
            get
            {
                return this.capitalizeMulitpleFacilityFlagField;
            }
            set
            {
                this.capitalizeMulitpleFacilityFlagField = value;
            }
        }


        public string additionallFacilityNumber
        {
            get
            {
                return this.additionallFacilityNumberField;
            }
            set
            {
                this.additionallFacilityNumberField = value;
            }
        }


        public string compareFixRate
        {
            get
            {
                return this.compareFixRateField;
            }
            set
            {
                this.compareFixRateField = value;
            }
        }


        public string fixedInterestRateCode
        {
            get
            {
                return this.fixedInterestRateCodeField;
            }
            set
            {
                this.fixedInterestRateCodeField = value;
            }
        }


        public int fixedInterestPeriodInMonths
        {
            get
            {
                return this.fixedInterestPeriodInMonthsField;
            }
            set
            {
                this.fixedInterestPeriodInMonthsField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedInterestPeriodInMonthsSpecified
        {
            get
            {
                return this.fixedInterestPeriodInMonthsFieldSpecified;
            }
            set
            {
                this.fixedInterestPeriodInMonthsFieldSpecified = value;
            }
        }


        public int fixedInterestPerdiodInDays
        {
            get
            {
                return this.fixedInterestPerdiodInDaysField;
            }
            set
            {
                this.fixedInterestPerdiodInDaysField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedInterestPerdiodInDaysSpecified
        {
            get
            {
                return this.fixedInterestPerdiodInDaysFieldSpecified;
            }
            set
            {
                this.fixedInterestPerdiodInDaysFieldSpecified = value;
            }
        }


        public double fixedRateForComparison
        {
            get
            {
                return this.fixedRateForComparisonField;
            }
            set
            {
                this.fixedRateForComparisonField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedRateForComparisonSpecified
        {
            get
            {
                return this.fixedRateForComparisonFieldSpecified;
            }
            set
            {
                this.fixedRateForComparisonFieldSpecified = value;
            }
        }


        public int autoCloseAfter
        {
            get
            {
                return this.autoCloseAfterField;
            }
            set
            {
                this.autoCloseAfterField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("inbuiltInsurance", IsNullable = false)]
        public CrtAccountRequestInbuiltInsurance[] inbuiltInsurances
        {
            get
            {
                return this.inbuiltInsurancesField;
            }
            set
            {
                this.inbuiltInsurancesField = value;
            }
        }


        [System.Xml.Serialization.XmlArrayItemAttribute("optInsurance", IsNullable = false)]
        public CrtAccountRequestOptInsurance[] optInsurances
        {
            get
            {
                return this.optInsurancesField;
            }
            set
            {
                this.optInsurancesField = value;
            }
        }


        public string accountIdSystemGenerationFlag
        {
            get
            {
                return this.accountIdSystemGenerationFlagField;
            }
            set
            {
                this.accountIdSystemGenerationFlagField = value;
            }
        }


        public System.DateTime commitmentFeeStartDate
        {
            get
            {
                return this.commitmentFeeStartDateField;
            }
            set
            {
                this.commitmentFeeStartDateField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commitmentFeeStartDateSpecified
        {
            get
            {
                return this.commitmentFeeStartDateFieldSpecified;
            }
            set
            {
                this.commitmentFeeStartDateFieldSpecified = value;
            }
        }


        public string repricingHolidayHandling
        {
            get
            {
                return this.repricingHolidayHandlingField;
            }
            set
            {
                this.repricingHolidayHandlingField = value;
            }
        }


        public string productClass
        {
            get
            {
                return this.productClassField;
            }
            set
            {
                this.productClassField = value;
            }
        }


        public string productGroup
        {
            get
            {
                return this.productGroupField;
            }
            set
            {
                this.productGroupField = value;
            }
        }
    }

}
