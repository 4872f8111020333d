/*
 * Defines a codebook entity built on the Entity Framework's EntityObject base, with a key, an
 * optional code, a required name, an optional second name, a validity window, audit fields and an
 * active flag. Each scalar setter runs the same sequence: compare with the stored value, call
 * ReportPropertyChanging, store through SetValidValue, then call ReportPropertyChanged, so the
 * object context sees every real change. The static factory fills only the non-nullable members.
 * Display text comes from ToString, which passes the entity as an ICodebook to the shared
 * ToStringSimple extension; DisplayField and Id expose that text and the key through the
 * interface.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes data contract serialization keep object identity, so an instance
    /// reached twice in a graph is written once and referenced after that. EdmEntityTypeAttribute
    /// ties the class to the model type of the same name in the given namespace.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="DrawingPowerType")]
    public class DrawingPowerType : EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {
        /// <summary>
        /// Returns Name or NameCz depending on the current language, as chosen in ToStringByLang.
        /// It works only because the class implements ICodebook, the type the extension is declared
        /// on.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
        
        /// <summary>
        /// Has no state of its own and reads ToString on each call, so it follows language switches
        /// without any refresh.
        /// </summary>
        public string DisplayField 
        { 
            get
            {
                return this.ToString();
            }
        }
        
        /// <summary>
        /// Exposes the entity key through ICodebook as a read-only alias of IdDrawingPowerType.
        /// </summary>
        public long Id 
        { 
            get
            {
                return this.IdDrawingPowerType;
            }
        }
        
        #region Factory Method
        
        /// <summary>
        /// Create a new DrawingPowerType object.
        /// </summary>
        /// <param name="idDrawingPowerType">Initial value of the IdDrawingPowerType property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static DrawingPowerType CreateDrawingPowerType(long idDrawingPowerType, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            // Code, NameCz, ValidTo and ModifiedByOfficerId are left null. Name goes through its
            // setter, so a null name throws here and never reaches the object.
            DrawingPowerType drawingPowerType = new DrawingPowerType();
            // Values equal to the field defaults, such as id 0 or isActive false, fail the
            // setter's inequality check, so they are kept as defaults and no change notification
            // is raised.
            drawingPowerType.IdDrawingPowerType = idDrawingPowerType;
            drawingPowerType.Name = name;
            drawingPowerType.ValidFrom = validFrom;
            drawingPowerType.CreatedByOfficerId = createdByOfficerId;
            drawingPowerType.Created = created;
            drawingPowerType.Lastmodified = lastmodified;
            drawingPowerType.IsActive = isActive;
            return drawingPowerType;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true marks this property as the entity's identity. Changing it on an
        /// entity that the context already tracks is refused by the EntityObject change reporting.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long IdDrawingPowerType
        {
            get
            {
                return this._IdDrawingPowerType;
            }
            set
            {
                // Assigning the current value is a no-op with no notifications, so repeated
                // assignments do not mark the entity as modified.
                if (this._IdDrawingPowerType != value)
                {
                    this.ReportPropertyChanging("IdDrawingPowerType");
                    // For value types SetValidValue returns its argument unchanged; the call is
                    // part of the uniform setter shape.
                    this._IdDrawingPowerType = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdDrawingPowerType");
                }
            }
        }
        private long _IdDrawingPowerType;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                if (this._Code != value)
                {
                    this.ReportPropertyChanging("Code");
                    // The second argument true allows null, matching the nullable column mapping.
                    // Validate also skips this property because its attribute has IsNullable left
                    // false only on Name.
                    this._Code = StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Code");
                }
            }
        }
        private string _Code;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this.ReportPropertyChanging("Name");
                    // With isNullable false, SetValidValue throws a ConstraintException on null.
                    // An empty string is accepted.
                    this._Name = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Name");
                }
            }
        }
        private string _Name;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public string NameCz
        {
            get
            {
                return this._NameCz;
            }
            set
            {
                if (this._NameCz != value)
                {
                    this.ReportPropertyChanging("NameCz");
                    this._NameCz = StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("NameCz");
                }
            }
        }
        private string _NameCz;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return this._ValidFrom;
            }
            set
            {
                // DateTime equality compares ticks only, so an assignment that differs only in
                // DateTimeKind counts as the same value and is skipped.
                if (this._ValidFrom != value)
                {
                    this.ReportPropertyChanging("ValidFrom");
                    this._ValidFrom = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return this._ValidTo;
            }
            set
            {
                // Lifted comparison on Nullable: null versus null is equal and skipped, while null
                // versus a date is a change. No check ties ValidTo to be later than ValidFrom.
                if (this._ValidTo != value)
                {
                    this.ReportPropertyChanging("ValidTo");
                    this._ValidTo = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidTo");
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public decimal CreatedByOfficerId
        {
            get
            {
                return this._CreatedByOfficerId;
            }
            set
            {
                // decimal equality ignores scale, so 5.0m replacing 5m is not treated as a change.
                if (this._CreatedByOfficerId != value)
                {
                    this.ReportPropertyChanging("CreatedByOfficerId");
                    this._CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private decimal _CreatedByOfficerId;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Created
        {
            get
            {
                return this._Created;
            }
            set
            {
                if (this._Created != value)
                {
                    this.ReportPropertyChanging("Created");
                    this._Created = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> ModifiedByOfficerId
        {
            get
            {
                return this._ModifiedByOfficerId;
            }
            set
            {
                // Like ValidTo, clearing to null from a value is reported as a change, and null to
                // null is not.
                if (this._ModifiedByOfficerId != value)
                {
                    this.ReportPropertyChanging("ModifiedByOfficerId");
                    this._ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private Nullable<decimal> _ModifiedByOfficerId;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return this._Lastmodified;
            }
            set
            {
                // Nothing in the entity updates this timestamp on its own; callers must set it
                // alongside ModifiedByOfficerId.
                if (this._Lastmodified != value)
                {
                    this.ReportPropertyChanging("Lastmodified");
                    this._Lastmodified = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                // Only a real flip between true and false is reported to the context.
                if (this._IsActive != value)
                {
                    this.ReportPropertyChanging("IsActive");
                    this._IsActive = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;

        #endregion

    
    }
}
