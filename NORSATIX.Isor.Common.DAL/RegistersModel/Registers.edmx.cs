using NORSATIX.Isor.Common.DAL;
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#if REGISTERSMODEL_EDMX // repeat of NORSATIX.Isor.Common.DAL.RegistersEntities (File.Context.cs), left out of the build
namespace RegistersModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    internal class RegistersEntities
    {
        #region Constructors

        /// <summary>
        /// Initialize a new RegistersEntities object.
        /// </summary>
        public RegistersEntities()
        {
        }

        #endregion
    }
}
#endif

namespace NORSATIX.Isor.Common.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "NORSATIX.Isor.Common.DAL", Name = "AccountType")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class AccountType : EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int64 IdAccountType
        {
            get
            {
                return _IdAccountType;
            }
            set
            {
                // A setter assigning the value already held raises no notifications, so the entity
                // is not marked modified.
                if (_IdAccountType != value)
                {
                    // The partial hook runs before the tracker is told anything, so a hook that
                    // throws leaves both the field and the tracked state unchanged.
                    OnIdAccountTypeChanging(value);
                    // ReportPropertyChanging must come before the field write and
                    // ReportPropertyChanged after it. The tracker records the original value
                    // between the two calls, and a changed order would lose that value.
                    ReportPropertyChanging("IdAccountType");
                    // The key setter notifies the change tracker just like the other properties.
                    // On an entity already attached to a context, Entity Framework rejects a
                    // change to a key property, so set the id before attaching.
                    _IdAccountType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdAccountType");
                    OnIdAccountTypeChanged();
                }
            }
        }

        private global::System.Int64 _IdAccountType;
        partial void OnIdAccountTypeChanging(global::System.Int64 value);
        partial void OnIdAccountTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
                    // Passing true lets Code be null. The column is nullable, and the factory
                    // method never sets it.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
                    // Passing false makes SetValidValue throw a ConstraintException on null,
                    // matching IsNullable = false on Name. The field and tracked state stay as
                    // they were.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Nullable comparison: going from null to a date, or from a date to null, counts
                // as a change. Null to null does not.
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

        private global::System.Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Null means no officer has modified the entry yet. Only CreatedByOfficerId is
                // required.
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

        private global::System.Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NORSATIX.Isor.Common.DAL", "AccountType_AccType2ProdClass", "AccType2ProdClasses")]
        public EntityCollection<AccType2ProdClass> AccType2ProdClasses
        {
            get
            {
                // The relationship name and role strings must match the model's association
                // exactly. They are checked only at run time, so a rename in the model needs a
                // matching edit here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AccType2ProdClass>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccType2ProdClasses");
            }
            set
            {
                // A null assignment is ignored, so the relationship manager always keeps a
                // collection. InitializeRelatedCollection accepts only a collection that does not
                // yet belong to another owner. This setter exists so that deserialization can hand
                // one over.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AccType2ProdClass>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccType2ProdClasses", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NORSATIX.Isor.Common.DAL", "AccountType_SchemeCode", "SchemeCodes")]
        public EntityCollection<SchemeCode> SchemeCodes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SchemeCode>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "SchemeCodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SchemeCode>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "SchemeCodes", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NORSATIX.Isor.Common.DAL", "AccountType_AccType2RateCodCt", "AccType2RateCodCts")]
        public EntityCollection<AccType2RateCodCt> AccType2RateCodCts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AccType2RateCodCt>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccType2RateCodCts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AccType2RateCodCt>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccType2RateCodCts", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// DisplayField and Id are the members ICodebook requires here. DisplayField only forwards
        /// to ToString, so it changes with ExtensionMethods.ToStringSimple.
        /// </summary>
        public string DisplayField
        {
            get { return ToString(); }
        }

        public long Id
        {
            get { return IdAccountType; }
        }

        public override string ToString() => ExtensionMethods.ToStringSimple(this);
        

        #region Factory Method

        /// <summary>
        /// Create a new AccountType object.
        /// </summary>
        /// <param name="idAccountType">Initial value of the IdAccountType property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static AccountType CreateAccountType(global::System.Int64 idAccountType, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // Only the non-nullable properties are set. Code, NameCz, ValidTo and
            // ModifiedByOfficerId stay null, and the navigation collections stay empty.
            AccountType accountType = new AccountType();
            accountType.IdAccountType = idAccountType;
            // A null name throws here through the Name setter's non-null check, before the object
            // is returned.
            accountType.Name = name;
            accountType.ValidFrom = validFrom;
            accountType.CreatedByOfficerId = createdByOfficerId;
            accountType.Created = created;
            accountType.Lastmodified = lastmodified;
            accountType.IsActive = isActive;
            return accountType;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "NORSATIX.Isor.Common.DAL", Name = "Bank")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class Bank : EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {


        #region Constructors

        public Bank()
        {

        }
        /// <summary>
        /// Sets the key through the property, so the tracker sees the same notifications as a
        /// normal assignment. All other non-nullable fields keep their defaults: Name is null and
        /// the dates are DateTime.MinValue until assigned.
        /// </summary>
        public Bank(long Id)
        {
            IdBank = Id; 
        }

        #endregion


        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int64 IdBank
        {
            get
            {
                return _IdBank;
            }
            set
            {
                if (_IdBank != value)
                {
                    OnIdBankChanging(value);
                    ReportPropertyChanging("IdBank");
                    _IdBank = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdBank");
                    OnIdBankChanged();
                }
            }
        }
        private global::System.Int64 _IdBank;
        partial void OnIdBankChanging(global::System.Int64 value);
        partial void OnIdBankChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
                    // Same rule as in AccountType: Code may be null.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
                    // Null is rejected with a ConstraintException, the same as for
                    // AccountType.Name.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // A change between null and a date is reported. Null to null is not.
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
        private global::System.Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ModifiedByOfficerId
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
        private global::System.Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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

        #endregion

        public override string ToString() => ExtensionMethods.ToStringSimple(this);
        public string DisplayField => ToString();

        /// <summary>
        /// Returns the key unchanged.
        /// </summary>
        public long Id => IdBank;

        #region Factory Method

        /// <summary>
        /// Create a new Bank object.
        /// </summary>
        /// <param name="idBank">Initial value of the IdBank property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static Bank CreateBank(global::System.Int64 idBank, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // Like the other factories, this fills only the required properties and leaves the
            // nullable ones null.
            Bank bank = new Bank();
            bank.IdBank = idBank;
            // Throws on a null name.
            bank.Name = name;
            bank.ValidFrom = validFrom;
            bank.CreatedByOfficerId = createdByOfficerId;
            bank.Created = created;
            bank.Lastmodified = lastmodified;
            bank.IsActive = isActive;
            return bank;
        }

        #endregion
    }


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "NORSATIX.Isor.Common.DAL", Name = "ChangeNonDrawingUp")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class ChangeNonDrawingUp : EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int64 IdChangeNonDrawingUp
        {
            get
            {
                return _IdChangeNonDrawingUp;
            }
            set
            {
                if (_IdChangeNonDrawingUp != value)
                {
                    OnIdChangeNonDrawingUpChanging(value);
                    ReportPropertyChanging("IdChangeNonDrawingUp");
                    // A key change is still reported to the tracker. This is allowed only before
                    // the entity is attached.
                    _IdChangeNonDrawingUp = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdChangeNonDrawingUp");
                    OnIdChangeNonDrawingUpChanged();
                }
            }
        }
        private global::System.Int64 _IdChangeNonDrawingUp;
        partial void OnIdChangeNonDrawingUpChanging(global::System.Int64 value);
        partial void OnIdChangeNonDrawingUpChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
                    // Code may be null here as well.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
                    // Name must not be null; the setter throws a ConstraintException otherwise.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Null stands for an open-ended validity. Switching between null and a value
                // counts as a change.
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
        private global::System.Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Null means the entry has not yet been modified by any officer.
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
        private global::System.Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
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

        #endregion

        public string DisplayField => ToString();

        /// <summary>
        /// Returns the key unchanged.
        /// </summary>
        public long Id => IdChangeNonDrawingUp;

        public override string ToString() => ExtensionMethods.ToStringSimple(this);

        #region Factory Method

        /// <summary>
        /// Create a new ChangeNonDrawingUp object.
        /// </summary>
        /// <param name="idChangeNonDrawingUp">Initial value of the IdChangeNonDrawingUp property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static ChangeNonDrawingUp CreateChangeNonDrawingUp(global::System.Int64 idChangeNonDrawingUp, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // Only the required properties are set. Code, NameCz, ValidTo and ModifiedByOfficerId
            // stay null.
            ChangeNonDrawingUp changeNonDrawingUp = new ChangeNonDrawingUp();
            changeNonDrawingUp.IdChangeNonDrawingUp = idChangeNonDrawingUp;
            // A null name throws before the entity is returned.
            changeNonDrawingUp.Name = name;
            changeNonDrawingUp.ValidFrom = validFrom;
            changeNonDrawingUp.CreatedByOfficerId = createdByOfficerId;
            changeNonDrawingUp.Created = created;
            changeNonDrawingUp.Lastmodified = lastmodified;
            changeNonDrawingUp.IsActive = isActive;
            return changeNonDrawingUp;
        }

        #endregion
    }

    #endregion
}
