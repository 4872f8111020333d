/*
 * Entity Framework entity for a coded result with a validity range, a language and a name, plus
 * audit and active fields. Each scalar setter runs in a fixed order: it returns if the value is
 * unchanged, calls the OnXChanging hook with the new value, reports the pending change, validates
 * and stores, reports the change, then calls the OnXChanged hook. The entity key is composite:
 * IdResult, Code, ValidFrom, CreatedBy, CreatedById, DateCreated, LastModified and IsActive all
 * carry EntityKeyProperty=true. DisplayField, Id and ToString expose Name and Code as plain
 * strings.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="Result")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Result : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Result object.
        /// </summary>
        /// <param name="idResult">Initial value of the IdResult property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdById">Initial value of the CreatedById property.</param>
        /// <param name="dateCreated">Initial value of the DateCreated property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static Result CreateResult(global::System.Int64 idResult, global::System.String code, global::System.DateTime validFrom, global::System.String createdBy, global::System.Int64 createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            // The eight parameters are exactly the eight key properties, all non-nullable.
            // ValidTo, ModifiedBy, ModifiedById, Language and Name start null. Each assignment
            // goes through its setter, so the partial hooks fire during construction too.
            Result result = new Result();
            result.IdResult = idResult;
            result.Code = code;
            result.ValidFrom = validFrom;
            result.CreatedBy = createdBy;
            result.CreatedById = createdById;
            result.DateCreated = dateCreated;
            result.LastModified = lastModified;
            result.IsActive = isActive;
            return result;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdResult
        {
            get
            {
                return _IdResult;
            }
            set
            {
                // An equal value returns at once, so neither the hooks nor the change tracker hear
                // about it.
                if (_IdResult != value)
                {
                    // The hook runs before anything is reported or stored, so it sees the old
                    // value still in _IdResult and the new one as its argument.
                    OnIdResultChanging(value);
                    // A context that tracks this entity as unchanged or modified rejects a change
                    // to a key property here, because the key identifies the tracked entry. Key
                    // values can therefore be changed only while the entity is detached or added.
                    ReportPropertyChanging("IdResult");
                    _IdResult = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdResult");
                    // OnIdResultChanged runs after the new value is stored and reported, so it can
                    // read IdResult directly.
                    OnIdResultChanged();
                }
            }
        }
        private global::System.Int64 _IdResult;
        /// <summary>
        /// These are partial method declarations. Another part of this partial class may implement
        /// them, and where none does, the calls in the setter do nothing. The same pair exists for
        /// every property below.
        /// </summary>
        partial void OnIdResultChanging(global::System.Int64 value);
        partial void OnIdResultChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // The argument false makes Code required. SetValidValue throws
                    // ConstraintException for null, so a Result can never hold a null code, which
                    // also matters because Code is part of the key.
                    _Code = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
                    // ValidFrom is a key member, but ValidTo below is not, so the end of the
                    // validity range can change on a tracked entity while the start cannot.
                    _ValidFrom = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                    OnValidFromChanged();
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        partial void OnValidFromChanging(global::System.DateTime value);
        partial void OnValidFromChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                if (_ValidTo != value)
                {
                    OnValidToChanging(value);
                    ReportPropertyChanging("ValidTo");
                    // ValidTo is nullable, and the lifted comparison treats null to null as
                    // unchanged but null to a date as a change; a null end leaves the range open.
                    _ValidTo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                    OnValidToChanged();
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (_CreatedBy != value)
                {
                    OnCreatedByChanging(value);
                    ReportPropertyChanging("CreatedBy");
                    // CreatedBy is a required string and a key member, so null throws
                    // ConstraintException here, and a new value on a tracked entity meets the key
                    // check.
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                    OnCreatedByChanged();
                }
            }
        }
        private global::System.String _CreatedBy;
        partial void OnCreatedByChanging(global::System.String value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CreatedById
        {
            get
            {
                return _CreatedById;
            }
            set
            {
                if (_CreatedById != value)
                {
                    OnCreatedByIdChanging(value);
                    ReportPropertyChanging("CreatedById");
                    // CreatedById is a non-nullable key member, so an unset value is 0 and still
                    // forms part of the key.
                    _CreatedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                    OnCreatedByIdChanged();
                }
            }
        }
        private global::System.Int64 _CreatedById;
        partial void OnCreatedByIdChanging(global::System.Int64 value);
        partial void OnCreatedByIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateCreated
        {
            get
            {
                return _DateCreated;
            }
            set
            {
                if (_DateCreated != value)
                {
                    OnDateCreatedChanging(value);
                    ReportPropertyChanging("DateCreated");
                    // DateCreated is a key member, so two Results that differ only by creation
                    // time are separate entities.
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                    OnDateCreatedChanged();
                }
            }
        }
        private global::System.DateTime _DateCreated;
        partial void OnDateCreatedChanging(global::System.DateTime value);
        partial void OnDateCreatedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    OnModifiedByChanging(value);
                    ReportPropertyChanging("ModifiedBy");
                    // ModifiedBy is nullable and outside the key, so it can be stamped on a
                    // tracked entity, unlike LastModified.
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                    OnModifiedByChanged();
                }
            }
        }
        private global::System.String _ModifiedBy;
        partial void OnModifiedByChanging(global::System.String value);
        partial void OnModifiedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ModifiedById
        {
            get
            {
                return _ModifiedById;
            }
            set
            {
                if (_ModifiedById != value)
                {
                    OnModifiedByIdChanging(value);
                    ReportPropertyChanging("ModifiedById");
                    // ModifiedById is nullable and not a key member; null means no modifier was
                    // recorded.
                    _ModifiedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                    OnModifiedByIdChanged();
                }
            }
        }
        private Nullable<global::System.Int64> _ModifiedById;
        partial void OnModifiedByIdChanging(Nullable<global::System.Int64> value);
        partial void OnModifiedByIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value)
                {
                    OnLastModifiedChanging(value);
                    ReportPropertyChanging("LastModified");
                    // LastModified is a key member, so changing it on an attached, unchanged
                    // Result meets the same key check as IdResult. A stamp like the one
                    // AnalysisEventBll.SetModified writes therefore has to happen before attaching
                    // or while the entity is added.
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                    OnLastModifiedChanged();
                }
            }
        }
        private global::System.DateTime _LastModified;
        partial void OnLastModifiedChanging(global::System.DateTime value);
        partial void OnLastModifiedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if (_IsActive != value)
                {
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    // IsActive is a key member as well, so switching a tracked Result between
                    // active and inactive meets the key check.
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Language
        {
            get
            {
                return _Language;
            }
            set
            {
                if (_Language != value)
                {
                    OnLanguageChanging(value);
                    ReportPropertyChanging("Language");
                    // Language accepts null (second argument true) and is outside the key.
                    _Language = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Language");
                    OnLanguageChanged();
                }
            }
        }
        private global::System.String _Language;
        partial void OnLanguageChanging(global::System.String value);
        partial void OnLanguageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    // Name accepts null and is outside the key; DisplayField and ToString below
                    // both read it.
                    _Name = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string DisplayField
        { 
            // Returns Name unchanged, so it is null when no name was set.
            get { return Name; } 
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Id
        { 
            // Id returns Code, not IdResult, so callers that use Id get the string code rather
            // than the numeric key.
            get { return Code; } 
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public override string ToString()
        { 
            // Returns Name as is, so a Result without a name gives null instead of the type name.
            return Name; 
        }

    }
}
