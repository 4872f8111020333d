namespace NORSATIX.Isor.Common.Services.SubjectDirectoryService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.bank.example/SubjectDirectory")]
    public partial class Subject {
        
        private string[] localCodeField;
        
        private string subjectTypeField;
        
        private string nameField;
        
        private SubjectAttribute[] attributeField;
        
        private int idField;
        
        private int successorIdField;
        
        private bool successorIdFieldSpecified;
        
        private System.DateTime validFromField;
        
        private System.DateTime validToField;
        
        private bool validToFieldSpecified;
        
        private System.DateTime lastUpdateField;
        
        private bool lastUpdateFieldSpecified;
        
        private string statusField;
        
        private System.DateTime statusDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocalCode")]
        public string[] LocalCode {
            get {
                return this.localCodeField;
            }
            set {
                this.localCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SubjectType {
            get {
                return this.subjectTypeField;
            }
            set {
                this.subjectTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public SubjectAttribute[] Attribute {
            get {
                return this.attributeField;
            }
            set {
                this.attributeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SuccessorId {
            get {
                return this.successorIdField;
            }
            set {
                this.successorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuccessorIdSpecified {
            get {
                return this.successorIdFieldSpecified;
            }
            set {
                this.successorIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ValidFrom {
            get {
                return this.validFromField;
            }
            set {
                this.validFromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ValidTo {
            get {
                return this.validToField;
            }
            set {
                this.validToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidToSpecified {
            get {
                return this.validToFieldSpecified;
            }
            set {
                this.validToFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LastUpdate {
            get {
                return this.lastUpdateField;
            }
            set {
                this.lastUpdateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdateSpecified {
            get {
                return this.lastUpdateFieldSpecified;
            }
            set {
                this.lastUpdateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime StatusDate {
            get {
                return this.statusDateField;
            }
            set {
                this.statusDateField = value;
            }
        }

        public const string BIRTHDATE = "BirthDate";
        public const string BIRTHPLACE = "BirthPlace";
        public const string SURNAME = "Surname";
        public const string FORENAME = "Forename";
        public const string SEX = "Sex";
        public const string IC = "IC";
        public const string RC = "RC";
        public const string DIC = "DIC";
        public const string TITLAFT = "TitleAfter";
        public const string TITLBEF = "TitleBefore";
        public const string TRADENAME = "Tradename";
        public const string LEGALFORM = "LegalForm";
        public const string FILECOVER = "CompanyRegister.RegistrationFileCover";
        public const string REGCOURT = "CompanyRegister.RegistrationCourt";
        public const string RESADDRESS = "ResidenceAddress";
        public const string CONTACTADDRESS = "ContactAddress";
        public const string COUNTRY = "Country";
        public const string SWIFT = "SWIFT";
        public const string CUSTOMERTYPE = "CustomerType";

        public const string IDENTIFIER_IK = "SubjectIdentifier.INFOKLIENT";
        public const string IDENTIFIER_MIDAS = "SubjectIdentifier.MIDAS";
        public const string IDENTIFIER_SIEBEL = "SubjectIdentifier.SIEBEL";
        public const string IDENTIFIER_TIGER = "SubjectIdentifier.TIGER";
        public const string IDENTIFIER_TS = "SubjectIdentifier.TS";
        public const string IDENTIFIER_LEI = "LEI";
        public const string OLD_IDENTIFIER_IK = "INFOKLIENT";
        public const string OLD_IDENTIFIER_MIDAS = "MIDAS";
        public const string OLD_IDENTIFIER_SIEBEL = "SIEBEL";
        public const string OLD_IDENTIFIER_TIGER = "TIGER";
        public const string OLD_IDENTIFIER_TS = "TS";

        public const string PREFCOM_EMAIL = "PrefferedCommunication.EmailAddress";
        public const string PREFCOM_FAX = "PrefferedCommunication.FaxNumber";
        public const string PREFCOM_LANDLINE = "PrefferedCommunication.LandlineNumber";
        public const string PREFCOM_MOBILE = "PrefferedCommunication.MobileNumber";
        public const string ALLCONTACTS = "CustomerCommunication";
        public const string IDENTITYDOCUMENT = "IdentityDocument";

        public const string GAMSCLIENT = "GAMS";
        public const string PAM = "PAM";
        public const string PAMUNIT = "PAMUnit";
        public const string PAMRBCZ = "PAM_RBCZ";
        public const string GICS = "GICS";
        public const string COCONUT = "SubjectIdentifier.TIGER";
        public const string CRS = "CreditRiskStatus";
        public const string REGISTRSMLUV = "ContractsRegister";
        public const string RATING = "Rating.ApprovedRating";
        public const string RATINGMODEL = "Rating.RatingModel";
        public const string RATINGAPPROVALDATE = "Rating.ApprovalDate";
        public const string COUNTRYOFRISK = "CountryOfRisk";

        public const string PPTRADER = "PrimaryCare.Business";
        public const string PPRISKWORKER = "PrimaryCare.RiskManager";
        public const string PPANALYST = "PrimaryCare.RiskAnalyst";

        public const string FOP_LEGALFORMS = ",101,102,103,104,105,106,107,108,";

        public const string FININST_CUSTOMERTYPE = ",11,12,14,17,23,24,25,26,27,30,31,32,35,37,42,43,53,55,57,59,60,61,";

        public const string REGCOURT_1 = "Městský soud v Praze";
        public const string REGCOURT_3 = "Krajský soud v Českých Budějovicích";
        public const string REGCOURT_4 = "Krajský soud v Plzni";
        public const string REGCOURT_5 = "Krajský soud v Ústí nad Labem";
        public const string REGCOURT_6 = "Krajský soud v Hradci Králové";
        public const string REGCOURT_7 = "Krajský soud v Brně";
        public const string REGCOURT_8 = "Krajský soud v Ostravě";
    }
}
