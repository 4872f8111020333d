/*
 * Defines Status, an Entity Framework entity for a status codebook row whose scalar setters skip
 * equal values, report each change to the tracker around the write, and validate nullability
 * through StructuralObject.SetValidValue. Its integer Code column doubles as a StatusEnum value
 * through StatusType. ToString picks the English or Czech name from
 * LanguageProvider.CurrentLanguage, falling back to Name when NameCz is empty, and DisplayField
 * repeats that text. CreateStatus fills the required columns, and a constructor taking an id sets
 * the key alone.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using NORSATIX.Isor.Common.Data;

    /// <summary>
    /// The entity type and namespace names must match the model. IsReference=true makes the
    /// data-contract serializer keep shared references as references.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="Status")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Status : EntityObject
    {
        /// <summary>
        /// Sets the eight required columns through their setters, so a null name throws a
        /// ConstraintException. Passing code 1 triggers no change report, because 1 is already the
        /// field's starting value.
        /// </summary>
        public static Status CreateStatus(long idStatus, string name, System.DateTime created, System.DateTime lastModified, bool isActive, int code, long createdByOfficerId, System.DateTime validFrom)
        {
            Status status = new Status();
            status.IdStatus = idStatus;
            status.Name = name;
            status.Created = created;
            status.LastModified = lastModified;
            status.IsActive = isActive;
            status.Code = code;
            status.CreatedByOfficerId = createdByOfficerId;
            status.ValidFrom = validFrom;
            return status;
        }

        #region Primitive Properties
        /// <summary>
        /// This is the entity key, which must be set before the entity is attached or added,
        /// because the tracker rejects key edits on tracked entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long IdStatus
        {
            get
            {
                return _IdStatus;
            }
            set
            {
                // Equal values are skipped, so reassigning the same id reports nothing.
                if (_IdStatus != value)
                {
                    // The Changing report must precede the write, since the tracker captures the
                    // original value at that call.
                    ReportPropertyChanging("IdStatus");
                    _IdStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdStatus");
                }
            }
        }
        private long _IdStatus;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    ReportPropertyChanging("Name");
                    // False makes SetValidValue reject null before _Name changes; ToString and
                    // ToStringCz return this value.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                }
            }
        }
        private string _Name;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string NameCz
        {
            get
            {
                return _NameCz;
            }
            set
            {
                if (_NameCz != value)
                {
                    ReportPropertyChanging("NameCz");
                    // Null is allowed here, and both null and "" make ToStringCz fall back to
                    // Name.
                    _NameCz = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                }
            }
        }
        private string _NameCz;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if (_Created != value)
                {
                    ReportPropertyChanging("Created");
                    _Created = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                // Like Created, this timestamp is written only when assigned.
                if (_LastModified != value)
                {
                    ReportPropertyChanging("LastModified");
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                }
            }
        }
        private global::System.DateTime _LastModified;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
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
        private bool _IsActive;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Changes are reported only when the number differs, so assigning the value Code
                // already holds (1 on a new instance) is silent.
                if (_Code != value)
                {
                    ReportPropertyChanging("Code");
                    _Code = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Code");
                }
            }
        }
        /// <summary>
        /// The field starts at 1, so a new Status reads Code 1 before any assignment, and
        /// StatusType reads the StatusEnum value 1.
        /// </summary>
        private int _Code = 1;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                if (_CreatedByOfficerId != value)
                {
                    ReportPropertyChanging("CreatedByOfficerId");
                    // Unlike the other codebook entities, which use decimal officer ids, this one
                    // stores them as long.
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private long _CreatedByOfficerId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Null and 0 compare as different, so switching between them is reported.
                if (_ModifiedByOfficerId != value)
                {
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private Nullable<long> _ModifiedByOfficerId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                if (_ValidFrom != value)
                {
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Null against null is equal and skipped, while null against a date is a change.
                if (_ValidTo != value)
                {
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        #endregion
    
        /// <summary>
        /// A parameterless constructor must be declared explicitly, because the id constructor
        /// below would otherwise remove the default one.
        /// </summary>
        public Status()
        {
        }
    
        /// <summary>
        /// The parameter name Id hides the Id property, so the assignment reads the argument. It
        /// goes through the IdStatus setter, so 0 raises no change report.
        /// </summary>
        public Status(long Id)
        {
            IdStatus = Id;
        }
    
        public override string ToString()
        {
            // In English mode ToString returns Name as-is; any other language goes through the
            // Czech fallback.
            if (LanguageProvider.CurrentLanguage == Language.En)
            { 
                return this.Name;
            }
            else 
            {
                return this.ToStringCz();
            }
        }
        
        /// <summary>
        /// Example: Name "Active" with NameCz null or "" returns "Active", while NameCz "Aktivní"
        /// returns "Aktivní". Whitespace-only NameCz counts as present.
        /// </summary>
        public string ToStringCz()
        {
            return String.IsNullOrEmpty(this.NameCz) ? this.Name : this.NameCz; 
        }
        
        /// <summary>
        /// DisplayField returns ToString(), so it follows the current language each time it is
        /// read.
        /// </summary>
        public string DisplayField
        {
            get
            {
                return ToString();
            }
        }
    
        /// <summary>
        /// Id is read-only and returns the entity key, so callers can address this row by a generic
        /// Id.
        /// </summary>
        public long Id
        {
            get
            {
                return IdStatus;
            }
        }

        /// <summary>
        /// Type of status
        /// </summary>
        public StatusEnum StatusType
        {
            // Code is cast to StatusEnum without checking, so an integer with no matching enum
            // member yields an unnamed enum value rather than an error.
            get
            {
                return (StatusEnum)Code;
            }
        }

    }
}
