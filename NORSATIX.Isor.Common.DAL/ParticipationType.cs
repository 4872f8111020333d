/*
 * Holds one participation-type codebook row as an Entity Framework entity, and exposes it through
 * ICodebook as Id and DisplayField. Each scalar property setter follows the same sequence. A value
 * equal to the current one is ignored. Otherwise the partial Changing hook runs, the context is
 * told through ReportPropertyChanging, the value is stored through StructuralObject.SetValidValue,
 * ReportPropertyChanged follows, and then the partial Changed hook. CreateParticipationType is the
 * way to build a new instance with every non-nullable column filled in one call.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.Common.DAL
{
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="ParticipationType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ParticipationType : EntityObject, ICodebook
    {
        /// <summary>
        /// The text comes from the ToStringSimple helper, so DisplayField and any list bound to
        /// this object show the same text.
        /// </summary>
        public override String ToString()
        {
            return this.ToStringSimple();
        }
        /// <summary>
        /// ICodebook display member; it re-reads ToString on every access, so it reflects the
        /// current field values.
        /// </summary>
        public String DisplayField
        {
            get { return ToString(); }
        }

        /// <summary>
        /// ICodebook key. It is a read-only view of IdParticipationType, so setting the key must go
        /// through IdParticipationType.
        /// </summary>
        public Int64 Id
        {
            get { return IdParticipationType; }
        }

        /// <summary>
        /// Sets only the columns marked non-nullable. Code, NameCz, ValidTo and ModifiedByOfficerId
        /// stay null until assigned. Each assignment runs through the property setters, so a null
        /// name fails here, as it would in the Name setter.
        /// </summary>
        public static ParticipationType CreateParticipationType(global::System.Int64 idParticipationType, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // The local variable shares the type's name; inside this method, ParticipationType
            // refers to the new instance.
            ParticipationType ParticipationType = new ParticipationType();
            ParticipationType.IdParticipationType = idParticipationType;
            ParticipationType.Name = name;
            ParticipationType.ValidFrom = validFrom;
            ParticipationType.CreatedByOfficerId = createdByOfficerId;
            ParticipationType.Created = created;
            ParticipationType.Lastmodified = lastmodified;
            ParticipationType.IsActive = isActive;
            return ParticipationType;
        }
        /// <summary>
        /// Entity key of the row. The setter returns early when the value is equal, so assigning
        /// the same id does not report a property change to the context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdParticipationType
        {
            get
            {
                return _IdParticipationType;
            }
            set
            {
                if (_IdParticipationType != value)
                {
                    // The Changing hook runs before ReportPropertyChanging, so a hook that throws
                    // leaves both the field and the change tracking untouched.
                    OnIdParticipationTypeChanging(value);
                    ReportPropertyChanging("IdParticipationType");
                    // SetValidValue for a non-nullable value type returns the value unchanged; the
                    // call only keeps the same pattern as the other setters.
                    _IdParticipationType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdParticipationType");
                    OnIdParticipationTypeChanged();
                }
            }
        }
        private global::System.Int64 _IdParticipationType;
        /// <summary>
        /// Optional hooks; they do nothing unless another part of this partial class implements
        /// them.
        /// </summary>
        partial void OnIdParticipationTypeChanging(global::System.Int64 value);
        partial void OnIdParticipationTypeChanged();

        /// <summary>
        /// Optional code column. SetValidValue with isNullable true accepts null, so the code can
        /// be cleared.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Strings compare by content here, so assigning an equal copy of the string
                // triggers no change notification.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    _Code = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();

        /// <summary>
        /// Required name column. SetValidValue is called with isNullable false, so assigning null
        /// throws a ConstraintException after OnNameChanging and ReportPropertyChanging have
        /// already run, and the old value is kept.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// Optional second name column, nullable like Code.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NameCz
        {
            get
            {
                return _NameCz;
            }
            set
            {
                if (_NameCz != value)
                {
                    OnNameCzChanging(value);
                    ReportPropertyChanging("NameCz");
                    _NameCz = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private global::System.String _NameCz;
        partial void OnNameCzChanging(global::System.String value);
        partial void OnNameCzChanged();

        /// <summary>
        /// Start of validity, required; the setter does no range or ordering check against ValidTo.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
        /// Optional end of validity. The lifted != operator treats null and a date as different, so
        /// switching between null and a value is reported as a change.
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
        /// Creator id, held as Decimal although Id is Int64, so callers must convert between the
        /// two.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                if (_CreatedByOfficerId != value)
                {
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                    OnCreatedByOfficerIdChanged();
                }
            }
        }
        private global::System.Decimal _CreatedByOfficerId;
        partial void OnCreatedByOfficerIdChanging(global::System.Decimal value);
        partial void OnCreatedByOfficerIdChanged();

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if (_Created != value)
                {
                    OnCreatedChanging(value);
                    ReportPropertyChanging("Created");
                    _Created = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                    OnCreatedChanged();
                }
            }
        }
        private global::System.DateTime _Created;
        partial void OnCreatedChanging(global::System.DateTime value);
        partial void OnCreatedChanged();

        /// <summary>
        /// Optional id of the last modifier. Null means no modifier has been recorded.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                if (_ModifiedByOfficerId != value)
                {
                    OnModifiedByOfficerIdChanging(value);
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                    OnModifiedByOfficerIdChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();

        /// <summary>
        /// Required time of last modification. The setter only stores the value; nothing in this
        /// class updates it on other changes.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                if (_Lastmodified != value)
                {
                    OnLastmodifiedChanging(value);
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                    OnLastmodifiedChanged();
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        partial void OnLastmodifiedChanging(global::System.DateTime value);
        partial void OnLastmodifiedChanged();

        /// <summary>
        /// Required active flag. Setting it to its current value raises no change.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    }
}
