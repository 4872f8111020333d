/*
 * Represents a currency record as an Entity Framework entity. Each scalar property keeps a private
 * backing field, and its setter ignores an equal value. Otherwise the setter runs the OnXChanging
 * hook, tells the change tracker, stores the value through StructuralObject.SetValidValue, reports
 * the change and runs the OnXChanged hook. CreateCurrency fills only the properties declared
 * non-nullable, so Code, NameCz, ValidTo and ModifiedByOfficerId stay null. The ICodebook members
 * Id and DisplayField expose the key and the Code text. Currency2SchCods reads and seeds the
 * related Currency2SchCod rows through the relationship manager instead of a field.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.Common.DAL
{
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="Currency")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Currency : EntityObject, ICodebook
    {
        /// <summary>
        /// Declared because the Int64 constructor below would otherwise remove the implicit
        /// parameterless one, which CreateCurrency relies on.
        /// </summary>
        public Currency()
        {
        }

        /// <summary>
        /// Sets only the key, and every other property keeps its default. Because the IdCurrency
        /// setter skips equal values, new Currency(0) raises no change notification, while new
        /// Currency(5) goes through the full setter path.
        /// </summary>
        public Currency(Int64 Id)
        {
            IdCurrency = Id;
        }

        /// <summary>
        /// Returns Code, which is a nullable column, so for a currency without a code both ToString
        /// and DisplayField return null.
        /// </summary>
        public override String ToString()
        {
              return this.Code;   
        }
        /// <summary>
        /// Satisfies ICodebook by reusing ToString, so any change to ToString also changes what
        /// DisplayField shows.
        /// </summary>
        public String DisplayField
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Read-only ICodebook view of the entity key; the key itself can only be changed through
        /// IdCurrency.
        /// </summary>
        public Int64 Id
        {
            get { return IdCurrency; }
        }

        /// <summary>
        /// Assigns each non-nullable property through its setter in the listed order, and the
        /// others stay null. A null name does not throw here: _Name already holds null, so the
        /// setter's equality check skips SetValidValue.
        /// </summary>
        public static Currency CreateCurrency(global::System.Int64 idCurrency, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            Currency Currency = new Currency();
            Currency.IdCurrency = idCurrency;
            Currency.Name = name;
            Currency.ValidFrom = validFrom;
            Currency.CreatedByOfficerId = createdByOfficerId;
            Currency.Created = created;
            Currency.Lastmodified = lastmodified;
            Currency.IsActive = isActive;
            return Currency;
        }
        /// <summary>
        /// The entity key. Entity Framework rejects changes to a key property once the entity is
        /// tracked in a state other than Added or Detached, so the key should be set before the
        /// entity is attached.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdCurrency
        {
            get
            {
                return _IdCurrency;
            }
            set
            {
                // Skipping an equal value keeps a no-op assignment from marking the property
                // modified or raising notifications.
                if (_IdCurrency != value)
                {
                    // Order matters here. The hook and ReportPropertyChanging run while the field
                    // still holds the old value, so the change tracker can keep it as the
                    // original. ReportPropertyChanged and the Changed hook run only after the
                    // store.
                    OnIdCurrencyChanging(value);
                    ReportPropertyChanging("IdCurrency");
                    _IdCurrency = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdCurrency");
                    OnIdCurrencyChanged();
                }
            }
        }
        private global::System.Int64 _IdCurrency;
        /// <summary>
        /// Partial hooks that another part of this class may implement; if none does, C# removes
        /// the calls, and the setter just tracks and stores.
        /// </summary>
        partial void OnIdCurrencyChanging(global::System.Int64 value);
        partial void OnIdCurrencyChanged();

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
                // String != compares by value and ordinally, so changing "eur" to "EUR" counts as
                // a change and is reported.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // The true argument lets SetValidValue accept null, matching the nullable Code
                    // column.
                    _Code = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();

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
                    // The false argument makes SetValidValue throw a ConstraintException on null.
                    // That only happens when replacing a non-null name, because a null-to-null
                    // assignment never reaches this line.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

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
                    // Like Code, NameCz accepts null.
                    _NameCz = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private global::System.String _NameCz;
        partial void OnNameCzChanging(global::System.String value);
        partial void OnNameCzChanged();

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
                // DateTime != compares ticks only. Assigning the same instant with a different
                // Kind is therefore treated as no change, and the new Kind is not stored.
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
                // Nullable comparison: null to a date, or a date to null, counts as a change,
                // while two nulls do not.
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
                // Decimal equality ignores scale, so replacing 12 with 12.0 is skipped and the
                // stored scale stays as it was.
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
                // Uses the same ticks-only comparison as ValidFrom.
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
                // Setting null over a value, or a value over null, is reported; 5 over 5.00 is
                // not, since the values compare equal.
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
                // A bool can only differ by flipping, so each effective assignment is reported
                // exactly once.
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

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP serialization.
        /// DataMember keeps it in data-contract serialization, where IsReference=true on the class
        /// lets references between Currency and Currency2SchCod round-trip without endless nesting.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "Currency_Currency2SchCod", "Currency2SchCods")]
        public EntityCollection<Currency2SchCod> Currency2SchCods
        {
            get
            {
                // Each read asks the relationship manager for the collection of the
                // Currency_Currency2SchCod relationship; nothing here caches it in a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Currency2SchCod>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency2SchCods");
            }
            set
            {
                // A null value is ignored, so assigning null leaves the current collection as it
                // is. A non-null collection is handed to InitializeRelatedCollection, which is how
                // a deserializer can seed the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Currency2SchCod>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency2SchCods", value);
                }
            }
        }
    }
}
