/*
 * Defines the RedFlag entity that Entity Framework's ObjectContext maps to the "RedFlag" entity
 * type and tracks for changes. It groups six subject areas (Hq, person, Gcc members, management,
 * loan repayment, credit sales), each with a nullable flag, text fields, a numeric status and a
 * status code. Every mapped setter reports the change to the tracker around the write, so the
 * context can see which columns to update. A relationship manager links each row to one Header.
 * Six read-only Text properties turn the status codes into display text through RegisterLogic,
 * lazily and once per instance.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    /// <summary>
    /// Serializable and DataContract let the entity cross process boundaries. IsReference = true
    /// makes the DataContractSerializer write an object reached twice in the graph only once and
    /// refer to it after that. EdmEntityType ties the class to the conceptual model by namespace
    /// and name, so both strings must match the model exactly or materialization fails.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "NORSATIX.Isor.CreditAnalysis.DAL", Name = "RedFlag")]
    [DataContract(IsReference = true)]
    public class RedFlag : EntityObject
    {
        #region Static

        /// <summary>
        /// Builds a new, detached instance with only the properties the model marks non-nullable.
        /// Every other mapped property keeps its CLR default: null for the strings and for the
        /// nullable numbers and flags.
        /// </summary>
        public static RedFlag CreateRedFlag(
            long idRedFlags, string createdBy, long createdById, DateTime dateCreated, DateTime lastModified,
            bool isActive)
        {
            // The object initializer runs the public setters, so their guards apply here too. A
            // null createdBy throws at this point rather than at save time.
            return new RedFlag
                       {
                           IdRedFlags = idRedFlags,

                           CreatedBy = createdBy,
                           CreatedById = createdById,
                           DateCreated = dateCreated,
                           LastModified = lastModified,
                           IsActive = isActive,
                       };
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Backing field of the entity key. It stays 0 until the factory, a caller or
        /// materialization sets it.
        /// </summary>
        private long _IdRedFlags;
        /// <summary>
        /// EntityKeyProperty marks this as the identity the context uses to match objects to rows.
        /// Editing the key of an entity already tracked by a context is rejected by the change
        /// tracker.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long IdRedFlags
        {
            get { return _IdRedFlags; }
            // Every mapped setter here has the same shape: skip if equal, report changing, store
            // through SetValidValue, then report changed. The changing call must come before the
            // write so the tracker can capture the original value. Reversing the order would
            // record the new value as the original.
            set
            {
                // Assigning the same value is a no-op and raises no notifications, so re-setting
                // unchanged data does not mark the entity modified.
                if (_IdRedFlags != value)
                {
                    ReportPropertyChanging("IdRedFlags");
                    // For a long, SetValidValue returns the value as given. The call mirrors the
                    // pattern used for the nullable-checked types.
                    _IdRedFlags = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdRedFlags");
                }
            }
        }

        /// <summary>
        /// First of the Hq fields. The Ct and NoteCt strings sit beside the ChangeHq flag, the
        /// numeric status and the status code further down.
        /// </summary>
        private string _ChangeHqCt;
        [EdmScalarProperty]
        [DataMember]
        public string ChangeHqCt
        {
            get { return _ChangeHqCt; }
            set
            {
                if (_ChangeHqCt != value)
                {
                    ReportPropertyChanging("ChangeHqCt");
                    // Passing true lets null through. The column is optional, so clearing the text
                    // is allowed.
                    _ChangeHqCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangeHqCt");
                }
            }
        }

        private string _ChangeHqNoteCt;
        [EdmScalarProperty]
        [DataMember]
        public string ChangeHqNoteCt
        {
            get { return _ChangeHqNoteCt; }
            set
            {
                if (_ChangeHqNoteCt != value)
                {
                    ReportPropertyChanging("ChangeHqNoteCt");
                    _ChangeHqNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangeHqNoteCt");
                }
            }
        }

        /// <summary>
        /// The numeric status is separate from ChangeHqStatusCode. Nothing in this class derives
        /// one from the other.
        /// </summary>
        private decimal? _ChangeHqStatus;
        [EdmScalarProperty]
        [DataMember]
        public decimal? ChangeHqStatus
        {
            get { return _ChangeHqStatus; }
            set
            {
                // A lifted comparison on decimal?: null versus 0m counts as a change and is
                // reported, while null versus null and 2m versus 2.00m count as equal and are
                // skipped.
                if (_ChangeHqStatus != value)
                {
                    ReportPropertyChanging("ChangeHqStatus");
                    _ChangeHqStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChangeHqStatus");
                }
            }
        }

        /// <summary>
        /// This code is the key ChangeHqStatusText looks up. Changing it later does not refresh
        /// text that has already been cached.
        /// </summary>
        private string _ChangeHqStatusCode;
        [EdmScalarProperty]
        [DataMember]
        public string ChangeHqStatusCode
        {
            get { return _ChangeHqStatusCode; }
            set
            {
                if (_ChangeHqStatusCode != value)
                {
                    ReportPropertyChanging("ChangeHqStatusCode");
                    _ChangeHqStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangeHqStatusCode");
                }
            }
        }

        /// <summary>
        /// Person fields, the same four-part layout as the Hq group, paired with the ChangePerson
        /// flag.
        /// </summary>
        private string _ChangePersonCt;
        [EdmScalarProperty]
        [DataMember]
        public string ChangePersonCt
        {
            get { return _ChangePersonCt; }
            set
            {
                if (_ChangePersonCt != value)
                {
                    ReportPropertyChanging("ChangePersonCt");
                    _ChangePersonCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangePersonCt");
                }
            }
        }

        private string _ChangePersonNoteCt;
        [EdmScalarProperty]
        [DataMember]
        public string ChangePersonNoteCt
        {
            get { return _ChangePersonNoteCt; }
            set
            {
                if (_ChangePersonNoteCt != value)
                {
                    ReportPropertyChanging("ChangePersonNoteCt");
                    _ChangePersonNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangePersonNoteCt");
                }
            }
        }

        /// <summary>
        /// Optional numeric person status, with the same null-versus-zero comparison rule as
        /// ChangeHqStatus.
        /// </summary>
        private decimal? _ChangePersonStatus;
        [EdmScalarProperty]
        [DataMember]
        public decimal? ChangePersonStatus
        {
            get { return _ChangePersonStatus; }
            set
            {
                if (_ChangePersonStatus != value)
                {
                    ReportPropertyChanging("ChangePersonStatus");
                    _ChangePersonStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChangePersonStatus");
                }
            }
        }

        /// <summary>
        /// Source code for ChangePersonStatusText.
        /// </summary>
        private string _ChangePersonStatusCode;
        [EdmScalarProperty]
        [DataMember]
        public string ChangePersonStatusCode
        {
            get { return _ChangePersonStatusCode; }
            set
            {
                if (_ChangePersonStatusCode != value)
                {
                    ReportPropertyChanging("ChangePersonStatusCode");
                    _ChangePersonStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangePersonStatusCode");
                }
            }
        }

        /// <summary>
        /// A three-state flag: true, false, or null for "not answered". Comparisons treat null as
        /// different from false.
        /// </summary>
        private bool? _MoreGccMembers;
        [EdmScalarProperty]
        [DataMember]
        public bool? MoreGccMembers
        {
            get { return _MoreGccMembers; }
            set
            {
                if (_MoreGccMembers != value)
                {
                    ReportPropertyChanging("MoreGccMembers");
                    _MoreGccMembers = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MoreGccMembers");
                }
            }
        }

        /// <summary>
        /// The Gcc members group is the only one with a plain Note next to its NoteCt. Both are
        /// optional strings stored independently.
        /// </summary>
        private string _MoreGccMembersNote;
        [EdmScalarProperty]
        [DataMember]
        public string MoreGccMembersNote
        {
            get { return _MoreGccMembersNote; }
            set
            {
                if (_MoreGccMembersNote != value)
                {
                    ReportPropertyChanging("MoreGccMembersNote");
                    _MoreGccMembersNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MoreGccMembersNote");
                }
            }
        }

        /// <summary>
        /// Optional numeric status for the Gcc members group. A null value is stored and reported
        /// like any other change.
        /// </summary>
        private decimal? _MoreGccMembersStatus;
        [EdmScalarProperty]
        [DataMember]
        public decimal? MoreGccMembersStatus
        {
            get { return _MoreGccMembersStatus; }
            set
            {
                if (_MoreGccMembersStatus != value)
                {
                    ReportPropertyChanging("MoreGccMembersStatus");
                    _MoreGccMembersStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MoreGccMembersStatus");
                }
            }
        }

        /// <summary>
        /// Source code for MoreGccMembersStatusText.
        /// </summary>
        private string _MoreGccMembersStatusCode;
        [EdmScalarProperty]
        [DataMember]
        public string MoreGccMembersStatusCode
        {
            get { return _MoreGccMembersStatusCode; }
            set
            {
                if (_MoreGccMembersStatusCode != value)
                {
                    ReportPropertyChanging("MoreGccMembersStatusCode");
                    _MoreGccMembersStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MoreGccMembersStatusCode");
                }
            }
        }

        /// <summary>
        /// Ct text for the Gcc members group. Unlike the other groups, this one places its Ct
        /// fields after its status fields.
        /// </summary>
        private string _MoreGccMembersCt;
        [EdmScalarProperty]
        [DataMember]
        public string MoreGccMembersCt
        {
            get { return _MoreGccMembersCt; }
            set
            {
                if (_MoreGccMembersCt != value)
                {
                    ReportPropertyChanging("MoreGccMembersCt");
                    _MoreGccMembersCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MoreGccMembersCt");
                }
            }
        }

        private string _MoreGccMembersNoteCt;
        [EdmScalarProperty]
        [DataMember]
        public string MoreGccMembersNoteCt
        {
            get { return _MoreGccMembersNoteCt; }
            set
            {
                if (_MoreGccMembersNoteCt != value)
                {
                    ReportPropertyChanging("MoreGccMembersNoteCt");
                    _MoreGccMembersNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MoreGccMembersNoteCt");
                }
            }
        }

        /// <summary>
        /// Management fields, the same four-part layout, paired with the ChangeManagement flag.
        /// </summary>
        private string _ChangeManagementCt;
        [EdmScalarProperty]
        [DataMember]
        public string ChangeManagementCt
        {
            get { return _ChangeManagementCt; }
            set
            {
                if (_ChangeManagementCt != value)
                {
                    ReportPropertyChanging("ChangeManagementCt");
                    _ChangeManagementCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangeManagementCt");
                }
            }
        }

        private string _ChangeManagementNoteCt;
        [EdmScalarProperty]
        [DataMember]
        public string ChangeManagementNoteCt
        {
            get { return _ChangeManagementNoteCt; }
            set
            {
                if (_ChangeManagementNoteCt != value)
                {
                    ReportPropertyChanging("ChangeManagementNoteCt");
                    _ChangeManagementNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangeManagementNoteCt");
                }
            }
        }

        private decimal? _ChangeManagementStatus;
        [EdmScalarProperty]
        [DataMember]
        public decimal? ChangeManagementStatus
        {
            get { return _ChangeManagementStatus; }
            set
            {
                if (_ChangeManagementStatus != value)
                {
                    ReportPropertyChanging("ChangeManagementStatus");
                    _ChangeManagementStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChangeManagementStatus");
                }
            }
        }

        /// <summary>
        /// Source code for ChangeManagementStatusText.
        /// </summary>
        private string _ChangeManagementStatusCode;
        [EdmScalarProperty]
        [DataMember]
        public string ChangeManagementStatusCode
        {
            get { return _ChangeManagementStatusCode; }
            set
            {
                if (_ChangeManagementStatusCode != value)
                {
                    ReportPropertyChanging("ChangeManagementStatusCode");
                    _ChangeManagementStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ChangeManagementStatusCode");
                }
            }
        }

        /// <summary>
        /// Loan-repayment fields, the same four-part layout, paired with the RepaymentLoans flag.
        /// </summary>
        private string _RepaymentLoansCt;
        [EdmScalarProperty]
        [DataMember]
        public string RepaymentLoansCt
        {
            get { return _RepaymentLoansCt; }
            set
            {
                if (_RepaymentLoansCt != value)
                {
                    ReportPropertyChanging("RepaymentLoansCt");
                    _RepaymentLoansCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RepaymentLoansCt");
                }
            }
        }

        private string _RepaymentLoansNoteCt;
        [EdmScalarProperty]
        [DataMember]
        public string RepaymentLoansNoteCt
        {
            get { return _RepaymentLoansNoteCt; }
            set
            {
                if (_RepaymentLoansNoteCt != value)
                {
                    ReportPropertyChanging("RepaymentLoansNoteCt");
                    _RepaymentLoansNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RepaymentLoansNoteCt");
                }
            }
        }

        private decimal? _RepaymentLoansStatus;
        [EdmScalarProperty]
        [DataMember]
        public decimal? RepaymentLoansStatus
        {
            get { return _RepaymentLoansStatus; }
            set
            {
                if (_RepaymentLoansStatus != value)
                {
                    ReportPropertyChanging("RepaymentLoansStatus");
                    _RepaymentLoansStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RepaymentLoansStatus");
                }
            }
        }

        /// <summary>
        /// Source code for RepaymentLoansStatusText.
        /// </summary>
        private string _RepaymentLoansStatusCode;
        [EdmScalarProperty]
        [DataMember]
        public string RepaymentLoansStatusCode
        {
            get { return _RepaymentLoansStatusCode; }
            set
            {
                if (_RepaymentLoansStatusCode != value)
                {
                    ReportPropertyChanging("RepaymentLoansStatusCode");
                    _RepaymentLoansStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RepaymentLoansStatusCode");
                }
            }
        }

        /// <summary>
        /// Credit-sales fields, the same four-part layout, paired with the CreditSales flag.
        /// </summary>
        private string _CreditSalesCt;
        [EdmScalarProperty]
        [DataMember]
        public string CreditSalesCt
        {
            get { return _CreditSalesCt; }
            set
            {
                if (_CreditSalesCt != value)
                {
                    ReportPropertyChanging("CreditSalesCt");
                    _CreditSalesCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CreditSalesCt");
                }
            }
        }

        private string _CreditSalesNoteCt;
        [EdmScalarProperty]
        [DataMember]
        public string CreditSalesNoteCt
        {
            get { return _CreditSalesNoteCt; }
            set
            {
                if (_CreditSalesNoteCt != value)
                {
                    ReportPropertyChanging("CreditSalesNoteCt");
                    _CreditSalesNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CreditSalesNoteCt");
                }
            }
        }

        private decimal? _CreditSalesStatus;
        [EdmScalarProperty]
        [DataMember]
        public decimal? CreditSalesStatus
        {
            get { return _CreditSalesStatus; }
            set
            {
                if (_CreditSalesStatus != value)
                {
                    ReportPropertyChanging("CreditSalesStatus");
                    _CreditSalesStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreditSalesStatus");
                }
            }
        }

        /// <summary>
        /// Source code for CreditSalesStatusText.
        /// </summary>
        private string _CreditSalesStatusCode;
        [EdmScalarProperty]
        [DataMember]
        public string CreditSalesStatusCode
        {
            get { return _CreditSalesStatusCode; }
            set
            {
                if (_CreditSalesStatusCode != value)
                {
                    ReportPropertyChanging("CreditSalesStatusCode");
                    _CreditSalesStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CreditSalesStatusCode");
                }
            }
        }

        /// <summary>
        /// Creator name, required by the model, unlike ModifiedBy.
        /// </summary>
        private string _CreatedBy;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                if (_CreatedBy != value)
                {
                    ReportPropertyChanging("CreatedBy");
                    // Passing false makes SetValidValue throw a ConstraintException on null. A
                    // null CreatedBy therefore fails at assignment, including inside
                    // CreateRedFlag.
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                }
            }
        }

        /// <summary>
        /// Non-nullable creator id. An entity built without the factory starts at 0.
        /// </summary>
        private long _CreatedById;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public long CreatedById
        {
            get { return _CreatedById; }
            set
            {
                if (_CreatedById != value)
                {
                    ReportPropertyChanging("CreatedById");
                    _CreatedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                }
            }
        }

        /// <summary>
        /// Required creation time. A DateTime cannot be null, so an entity that never had this set
        /// carries DateTime.MinValue.
        /// </summary>
        private DateTime _DateCreated;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime DateCreated
        {
            get { return _DateCreated; }
            set
            {
                if (_DateCreated != value)
                {
                    ReportPropertyChanging("DateCreated");
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                }
            }
        }

        /// <summary>
        /// Optional, so a row that has never been edited can hold null here while CreatedBy holds a
        /// name.
        /// </summary>
        private string _ModifiedBy;
        [EdmScalarProperty]
        [DataMember]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set
            {
                if (_ModifiedBy != value)
                {
                    ReportPropertyChanging("ModifiedBy");
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                }
            }
        }

        /// <summary>
        /// A nullable id. Null and 0 are distinct values, and a switch between them is reported as
        /// a change.
        /// </summary>
        private long? _ModifiedById;
        [EdmScalarProperty]
        [DataMember]
        public long? ModifiedById
        {
            get { return _ModifiedById; }
            set
            {
                if (_ModifiedById != value)
                {
                    ReportPropertyChanging("ModifiedById");
                    _ModifiedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                }
            }
        }

        /// <summary>
        /// Required, yet nothing in this class updates it when other properties change. Callers
        /// must set it on every edit.
        /// </summary>
        private DateTime _LastModified;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    ReportPropertyChanging("LastModified");
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                }
            }
        }

        /// <summary>
        /// Required active flag. The factory asks for it explicitly, so every created instance
        /// starts with a chosen value rather than a default.
        /// </summary>
        private bool _IsActive;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                if (_IsActive != value)
                {
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Optional free-text notes, nullable like the other descriptive strings.
        /// </summary>
        private string _Notes;
        [EdmScalarProperty]
        [DataMember]
        public string Notes
        {
            get { return _Notes; }
            set
            {
                if (_Notes != value)
                {
                    ReportPropertyChanging("Notes");
                    _Notes = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// The six nullable flags (this one, the four below and MoreGccMembers above) each head one
        /// of the six groups. Each flag is stored independently of its group's text and status
        /// fields.
        /// </summary>
        private bool? _ChangeHq;
        [EdmScalarProperty]
        [DataMember]
        public bool? ChangeHq
        {
            get { return _ChangeHq; }
            set
            {
                // Lifted comparison on bool?: a change from null to false raises notifications,
                // while a change from null to null does not.
                if (_ChangeHq != value)
                {
                    ReportPropertyChanging("ChangeHq");
                    _ChangeHq = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChangeHq");
                }
            }
        }

        private bool? _ChangePerson;
        [EdmScalarProperty]
        [DataMember]
        public bool? ChangePerson
        {
            get { return _ChangePerson; }
            set
            {
                if (_ChangePerson != value)
                {
                    ReportPropertyChanging("ChangePerson");
                    _ChangePerson = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChangePerson");
                }
            }
        }

        private bool? _ChangeManagement;
        [EdmScalarProperty]
        [DataMember]
        public bool? ChangeManagement
        {
            get { return _ChangeManagement; }
            set
            {
                if (_ChangeManagement != value)
                {
                    ReportPropertyChanging("ChangeManagement");
                    _ChangeManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChangeManagement");
                }
            }
        }

        private bool? _RepaymentLoans;
        [EdmScalarProperty]
        [DataMember]
        public bool? RepaymentLoans
        {
            get { return _RepaymentLoans; }
            set
            {
                if (_RepaymentLoans != value)
                {
                    ReportPropertyChanging("RepaymentLoans");
                    _RepaymentLoans = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RepaymentLoans");
                }
            }
        }

        private bool? _CreditSales;
        [EdmScalarProperty]
        [DataMember]
        public bool? CreditSales
        {
            get { return _CreditSales; }
            set
            {
                if (_CreditSales != value)
                {
                    ReportPropertyChanging("CreditSales");
                    _CreditSales = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreditSales");
                }
            }
        }

        /// <summary>
        /// Mapped and serialized like any other optional string, so renaming or removing it needs a
        /// matching model change.
        /// </summary>
        private string _Dummy;
        [EdmScalarProperty]
        [DataMember]
        public string Dummy
        {
            get { return _Dummy; }
            set
            {
                if (_Dummy != value)
                {
                    ReportPropertyChanging("Dummy");
                    _Dummy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Dummy");
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers away from this property.
        /// DataMember still includes it for the DataContractSerializer. The relationship attribute
        /// names the association "Header_RedFlag" and the target role "Header".
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("NORSATIX.Isor.CreditAnalysis.DAL", "Header_RedFlag", "Header")]
        public Header Header
        {
            get
            {
                // Fetches the EntityReference on every read and returns its Value. That Value is
                // null while no Header is attached or loaded, so callers must handle a null here.
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "Header").Value;
            }
            // Setting Value moves the link to another Header, or clears it when given null. The
            // relationship manager keeps both ends of the association in step.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "Header").Value = value;
            }
        }

        /// <summary>
        /// Hidden from property grids. It exposes the reference object itself, so callers can work
        /// with the link rather than only its target.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Header> HeaderReference
        {
            get
            {
                // Returns the EntityReference for the "Header_RedFlag" association and "Header"
                // role. The same names appear in the Header property, so all of them must change
                // together.
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "Header");
            }
            set
            {
                // A non-null reference is handed to InitializeRelatedReference so this entity
                // adopts it. A null one only clears the Value of the current reference and leaves
                // the reference object in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "Header", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "Header").Value = null;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cache for the display text. Null means the lookup has not run yet.
        /// </summary>
        private string changeHqStatusText;
        /// <summary>
        /// Not mapped and not marked DataMember, so this value is neither stored nor sent by the
        /// DataContractSerializer. It is rebuilt on demand on the receiving side.
        /// </summary>
        public string ChangeHqStatusText
        {
            get
            {
                // The lookup runs only while the cache is null. For example, a first read with
                // code A caches A's text. Setting the code to B later still returns A's text,
                // because the cache is never cleared. A lookup that yields null leaves the cache
                // empty, so the next read tries again.
                if (changeHqStatusText == null)
                {
                    // Passes both the status code and the current language. The language is fixed
                    // at the first read, and later language switches do not change the cached
                    // text.
                    changeHqStatusText = RegisterLogic.GetResultByCode(ChangeHqStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return changeHqStatusText;
            }
        }

        /// <summary>
        /// Same lazy, never-invalidated cache as ChangeHqStatusText, keyed by
        /// ChangePersonStatusCode.
        /// </summary>
        private string changePersonStatusText;
        public string ChangePersonStatusText
        {
            get
            {
                if (changePersonStatusText == null)
                {
                    changePersonStatusText = RegisterLogic.GetResultByCode(ChangePersonStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return changePersonStatusText;
            }
        }

        /// <summary>
        /// Same lazy cache, keyed by MoreGccMembersStatusCode.
        /// </summary>
        private string moreGccMembersStatusText;
        public string MoreGccMembersStatusText
        {
            get
            {
                if (moreGccMembersStatusText == null)
                {
                    moreGccMembersStatusText = RegisterLogic.GetResultByCode(MoreGccMembersStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return moreGccMembersStatusText;
            }
        }

        /// <summary>
        /// Same lazy cache, keyed by ChangeManagementStatusCode.
        /// </summary>
        private string changeManagementStatusText;
        public string ChangeManagementStatusText
        {
            get
            {
                if (changeManagementStatusText == null)
                {
                    changeManagementStatusText = RegisterLogic.GetResultByCode(ChangeManagementStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return changeManagementStatusText;
            }
        }

        /// <summary>
        /// Same lazy cache, keyed by RepaymentLoansStatusCode.
        /// </summary>
        private string repaymentLoansStatusText;
        public string RepaymentLoansStatusText
        {
            get
            {
                if (repaymentLoansStatusText == null)
                {
                    repaymentLoansStatusText = RegisterLogic.GetResultByCode(RepaymentLoansStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return repaymentLoansStatusText;
            }
        }

        /// <summary>
        /// Same lazy cache, keyed by CreditSalesStatusCode. Like the other five, it holds text from
        /// the first successful lookup for the life of the instance.
        /// </summary>
        private string creditSalesStatusText;
        public string CreditSalesStatusText
        {
            get
            {
                if (creditSalesStatusText == null)
                {
                    // Reads CreditSalesStatusCode at the moment of the first access. A null code
                    // is still passed on to the lookup.
                    creditSalesStatusText = RegisterLogic.GetResultByCode(CreditSalesStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return creditSalesStatusText;
            }
        }

        #endregion
    }
}
