/*
 * Entity Framework entity for one long-term cash-flow file tied to an analysis header. It holds a
 * file name, a size, the content bytes, a final flag, audit fields and an active flag. Every
 * scalar setter follows the same steps: it returns when the value is unchanged, reports the
 * pending change, validates and stores the value, then reports the change, so an attached context
 * marks exactly the properties that changed. The Header link goes through the relationship manager
 * under Header_LongTermCashFlow, where one header owns many files. The factory fills only the
 * required columns, and callers set the rest afterwards.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="LongTermCashFlow")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LongTermCashFlow : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LongTermCashFlow object.
        /// </summary>
        /// <param name="idLongTermCashFlow">Initial value of the IdLongTermCashFlow property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdById">Initial value of the CreatedById property.</param>
        /// <param name="dateCreated">Initial value of the DateCreated property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static LongTermCashFlow CreateLongTermCashFlow(global::System.Int64 idLongTermCashFlow, global::System.String createdBy, global::System.Int64 createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            // Only the properties marked IsNullable=false are parameters. Filename, FileSize,
            // Data, IsFinal, ModifiedBy, ModifiedById and Notes stay null until they are set. Each
            // assignment goes through the property setters, so the values are validated just like
            // later edits.
            LongTermCashFlow longTermCashFlow = new LongTermCashFlow();
            longTermCashFlow.IdLongTermCashFlow = idLongTermCashFlow;
            longTermCashFlow.CreatedBy = createdBy;
            longTermCashFlow.CreatedById = createdById;
            longTermCashFlow.DateCreated = dateCreated;
            longTermCashFlow.LastModified = lastModified;
            longTermCashFlow.IsActive = isActive;
            return longTermCashFlow;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdLongTermCashFlow
        {
            get
            {
                return _IdLongTermCashFlow;
            }
            set
            {
                // The early return keeps an unchanged assignment from being reported, so writing
                // the same key back does not mark the entity modified.
                if (_IdLongTermCashFlow != value)
                {
                    // ReportPropertyChanging must run before the field changes so the tracker can
                    // keep the original value. For a key property of an entity that a context
                    // tracks as unchanged or modified, this call rejects a new value.
                    ReportPropertyChanging("IdLongTermCashFlow");
                    _IdLongTermCashFlow = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdLongTermCashFlow");
                }
            }
        }
        private global::System.Int64 _IdLongTermCashFlow;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Filename
        {
            get
            {
                return _Filename;
            }
            set
            {
                if (_Filename != value)
                {
                    ReportPropertyChanging("Filename");
                    // The second argument, true, allows null, so clearing the file name is
                    // accepted.
                    _Filename = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Filename");
                }
            }
        }
        private global::System.String _Filename;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                if (_FileSize != value)
                {
                    ReportPropertyChanging("FileSize");
                    // FileSize is nullable, and the lifted comparison treats null and null as
                    // equal, so setting null twice is reported only once.
                    _FileSize = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FileSize");
                }
            }
        }
        private Nullable<global::System.Int64> _FileSize;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // Arrays compare by reference. A new array with the same bytes is still reported
                // as a change, but altering bytes inside the current array never passes through
                // this setter and is not reported.
                if (_Data != value)
                {
                    ReportPropertyChanging("Data");
                    _Data = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Data");
                }
            }
        }
        private global::System.Byte[] _Data;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsFinal
        {
            get
            {
                return _IsFinal;
            }
            set
            {
                // IsFinal has three states: true, false and null. IsFinalValue below folds null
                // into false.
                if (_IsFinal != value)
                {
                    ReportPropertyChanging("IsFinal");
                    _IsFinal = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsFinal");
                }
            }
        }
        private Nullable<global::System.Boolean> _IsFinal;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    ReportPropertyChanging("CreatedBy");
                    // The argument false marks CreatedBy as required, so SetValidValue throws
                    // ConstraintException on null; this is why the factory needs a non-null name.
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                }
            }
        }
        private global::System.String _CreatedBy;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    ReportPropertyChanging("CreatedById");
                    _CreatedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                }
            }
        }
        private global::System.Int64 _CreatedById;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    ReportPropertyChanging("DateCreated");
                    // DateCreated is a non-nullable DateTime, so until it is assigned it holds
                    // DateTime.MinValue.
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                }
            }
        }
        private global::System.DateTime _DateCreated;    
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
                    ReportPropertyChanging("ModifiedBy");
                    // ModifiedBy, ModifiedById and LastModified are the properties
                    // AnalysisEventBll.SetModified writes through dynamic binding, so renaming any
                    // of them breaks that stamp at run time rather than at build time.
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                }
            }
        }
        private global::System.String _ModifiedBy;    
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
                    ReportPropertyChanging("ModifiedById");
                    // ModifiedById is nullable, so a file never touched after creation keeps null
                    // here while CreatedById is always set.
                    _ModifiedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                }
            }
        }
        private Nullable<global::System.Int64> _ModifiedById;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    ReportPropertyChanging("LastModified");
                    // LastModified is written both by the factory and by SetModified on each save
                    // or removal.
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                }
            }
        }
        private global::System.DateTime _LastModified;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    ReportPropertyChanging("IsActive");
                    // IsActive is required and comes from the factory;
                    // AnalysisEventBll.CreateLongTermCashFlow passes true.
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private global::System.Boolean _IsActive;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                if (_Notes != value)
                {
                    ReportPropertyChanging("Notes");
                    // Notes accepts null (second argument true) and is not set by any code in this
                    // document.
                    _Notes = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                }
            }
        }
        private global::System.String _Notes;
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_LongTermCashFlow", "Header")]
        public Header Header
        {
            get
            {
                // The relationship name and role must match the EdmRelationship declared for the
                // assembly, or the lookup fails. Value is null when this entity's reference holds
                // no header.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "Header").Value;
            }
            // Assigning a header that a context tracks pulls this entity into that context;
            // AnalysisEventBll.CreateLongTermCashFlow relies on this to insert a new file.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "Header").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Header> HeaderReference
        {
            get
            {
                // Returns the reference object itself rather than the header, which gives access
                // to members such as Load and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "Header");
            }
            set
            {
                // A non-null reference is installed through InitializeRelatedReference, the path
                // used when an entity is rebuilt by serialization. Null does not drop the
                // reference object; it only clears the related header.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "Header", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "Header").Value = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// IsFinal as a plain flag; a file not marked is not final.
        /// </summary>
        public bool IsFinalValue
        {
            // Example: IsFinal null gives false, false gives false, and true gives true.
            get { return IsFinal ?? false; }
        }
    }

    #endregion
}
