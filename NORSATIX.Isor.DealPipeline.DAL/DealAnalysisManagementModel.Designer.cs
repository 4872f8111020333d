using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NORSATIX.Isor.DealPipeline.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="Nedostupnost")]
    public partial class Nedostupnost : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Nedostupnost object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="uzivatelId">Initial value of the UzivatelId property.</param>
        /// <param name="nedostupnostOd">Initial value of the NedostupnostOd property.</param>
        /// <param name="nedostupnostDo">Initial value of the NedostupnostDo property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static Nedostupnost CreateNedostupnost(global::System.Int64 id, global::System.Int64 uzivatelId, global::System.DateTime nedostupnostOd, global::System.DateTime nedostupnostDo, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            Nedostupnost nedostupnost = new Nedostupnost();
            nedostupnost.Id = id;
            nedostupnost.UzivatelId = uzivatelId;
            nedostupnost.NedostupnostOd = nedostupnostOd;
            nedostupnost.NedostupnostDo = nedostupnostDo;
            nedostupnost.LastModified = lastModified;
            nedostupnost.IsActive = isActive;
            return nedostupnost;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UzivatelId
        {
            get
            {
                return _UzivatelId;
            }
            set
            {
                if (_UzivatelId != value)
                {
                    OnUzivatelIdChanging(value);
                    ReportPropertyChanging("UzivatelId");
                    _UzivatelId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UzivatelId");
                    OnUzivatelIdChanged();
                }
            }
        }
        private global::System.Int64 _UzivatelId;
        partial void OnUzivatelIdChanging(global::System.Int64 value);
        partial void OnUzivatelIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime NedostupnostOd
        {
            get
            {
                return _NedostupnostOd;
            }
            set
            {
                if (_NedostupnostOd != value)
                {
                    OnNedostupnostOdChanging(value);
                    ReportPropertyChanging("NedostupnostOd");
                    _NedostupnostOd = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NedostupnostOd");
                    OnNedostupnostOdChanged();
                }
            }
        }
        private global::System.DateTime _NedostupnostOd;
        partial void OnNedostupnostOdChanging(global::System.DateTime value);
        partial void OnNedostupnostOdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime NedostupnostDo
        {
            get
            {
                return _NedostupnostDo;
            }
            set
            {
                if (_NedostupnostDo != value)
                {
                    OnNedostupnostDoChanging(value);
                    ReportPropertyChanging("NedostupnostDo");
                    _NedostupnostDo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NedostupnostDo");
                    OnNedostupnostDoChanged();
                }
            }
        }
        private global::System.DateTime _NedostupnostDo;
        partial void OnNedostupnostDoChanging(global::System.DateTime value);
        partial void OnNedostupnostDoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="Fronta")]
    public partial class Fronta : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Fronta object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="accountManagerId">Initial value of the AccountManagerId property.</param>
        /// <param name="slozkaId">Initial value of the SlozkaId property.</param>
        /// <param name="veFronteOd">Initial value of the VeFronteOd property.</param>
        /// <param name="gccLimit">Initial value of the GccLimit property.</param>
        /// <param name="maxTenor">Initial value of the MaxTenor property.</param>
        /// <param name="datumPredani">Initial value of the DatumPredani property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="typRegionu">Initial value of the TypRegionu property.</param>
        public static Fronta CreateFronta(global::System.Int64 id, global::System.Int64 accountManagerId, global::System.Int64 slozkaId, global::System.DateTime veFronteOd, global::System.Decimal gccLimit, global::System.Int32 maxTenor, global::System.DateTime datumPredani, global::System.DateTime lastModified, global::System.Boolean isActive, global::System.Boolean typRegionu)
        {
            Fronta fronta = new Fronta();
            fronta.Id = id;
            fronta.AccountManagerId = accountManagerId;
            fronta.SlozkaId = slozkaId;
            fronta.VeFronteOd = veFronteOd;
            fronta.GccLimit = gccLimit;
            fronta.MaxTenor = maxTenor;
            fronta.DatumPredani = datumPredani;
            fronta.LastModified = lastModified;
            fronta.IsActive = isActive;
            fronta.TypRegionu = typRegionu;
            return fronta;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 AccountManagerId
        {
            get
            {
                return _AccountManagerId;
            }
            set
            {
                if (_AccountManagerId != value)
                {
                    OnAccountManagerIdChanging(value);
                    ReportPropertyChanging("AccountManagerId");
                    _AccountManagerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AccountManagerId");
                    OnAccountManagerIdChanged();
                }
            }
        }
        private global::System.Int64 _AccountManagerId;
        partial void OnAccountManagerIdChanging(global::System.Int64 value);
        partial void OnAccountManagerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 SlozkaId
        {
            get
            {
                return _SlozkaId;
            }
            set
            {
                if (_SlozkaId != value)
                {
                    OnSlozkaIdChanging(value);
                    ReportPropertyChanging("SlozkaId");
                    _SlozkaId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SlozkaId");
                    OnSlozkaIdChanged();
                }
            }
        }
        private global::System.Int64 _SlozkaId;
        partial void OnSlozkaIdChanging(global::System.Int64 value);
        partial void OnSlozkaIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> VlastnikId
        {
            get
            {
                return _VlastnikId;
            }
            set
            {
                if (_VlastnikId != value)
                {
                    OnVlastnikIdChanging(value);
                    ReportPropertyChanging("VlastnikId");
                    _VlastnikId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VlastnikId");
                    OnVlastnikIdChanged();
                }
            }
        }
        private global::System.Nullable<global::System.Int64> _VlastnikId;
        partial void OnVlastnikIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnVlastnikIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime VeFronteOd
        {
            get
            {
                return _VeFronteOd;
            }
            set
            {
                if (_VeFronteOd != value)
                {
                    OnVeFronteOdChanging(value);
                    ReportPropertyChanging("VeFronteOd");
                    _VeFronteOd = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VeFronteOd");
                    OnVeFronteOdChanged();
                }
            }
        }
        private global::System.DateTime _VeFronteOd;
        partial void OnVeFronteOdChanging(global::System.DateTime value);
        partial void OnVeFronteOdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> VeFronteDo
        {
            get
            {
                return _VeFronteDo;
            }
            set
            {
                if (_VeFronteDo != value)
                {
                    OnVeFronteDoChanging(value);
                    ReportPropertyChanging("VeFronteDo");
                    _VeFronteDo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VeFronteDo");
                    OnVeFronteDoChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _VeFronteDo;
        partial void OnVeFronteDoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnVeFronteDoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal GccLimit
        {
            get
            {
                return _GccLimit;
            }
            set
            {
                if (_GccLimit != value)
                {
                    OnGccLimitChanging(value);
                    ReportPropertyChanging("GccLimit");
                    _GccLimit = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GccLimit");
                    OnGccLimitChanged();
                }
            }
        }
        private global::System.Decimal _GccLimit;
        partial void OnGccLimitChanging(global::System.Decimal value);
        partial void OnGccLimitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MaxTenor
        {
            get
            {
                return _MaxTenor;
            }
            set
            {
                if (_MaxTenor != value)
                {
                    OnMaxTenorChanging(value);
                    ReportPropertyChanging("MaxTenor");
                    _MaxTenor = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MaxTenor");
                    OnMaxTenorChanged();
                }
            }
        }
        private global::System.Int32 _MaxTenor;
        partial void OnMaxTenorChanging(global::System.Int32 value);
        partial void OnMaxTenorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DatumPredani
        {
            get
            {
                return _DatumPredani;
            }
            set
            {
                if (_DatumPredani != value)
                {
                    OnDatumPredaniChanging(value);
                    ReportPropertyChanging("DatumPredani");
                    _DatumPredani = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DatumPredani");
                    OnDatumPredaniChanged();
                }
            }
        }
        private global::System.DateTime _DatumPredani;
        partial void OnDatumPredaniChanging(global::System.DateTime value);
        partial void OnDatumPredaniChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> PartnerId
        {
            get
            {
                return _PartnerId;
            }
            set
            {
                if (_PartnerId != value)
                {
                    OnPartnerIdChanging(value);
                    ReportPropertyChanging("PartnerId");
                    _PartnerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PartnerId");
                    OnPartnerIdChanged();
                }
            }
        }
        private global::System.Nullable<global::System.Int64> _PartnerId;
        partial void OnPartnerIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnPartnerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String TypSchvalovani
        {
            get
            {
                return _TypSchvalovani;
            }
            set
            {
                if (_TypSchvalovani != value)
                {
                    OnTypSchvalovaniChanging(value);
                    ReportPropertyChanging("TypSchvalovani");
                    _TypSchvalovani = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TypSchvalovani");
                    OnTypSchvalovaniChanged();
                }
            }
        }
        private global::System.String _TypSchvalovani;
        partial void OnTypSchvalovaniChanging(global::System.String value);
        partial void OnTypSchvalovaniChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean TypRegionu
        {
            get
            {
                return _TypRegionu;
            }
            set
            {
                if (_TypRegionu != value)
                {
                    OnTypRegionuChanging(value);
                    ReportPropertyChanging("TypRegionu");
                    _TypRegionu = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TypRegionu");
                    OnTypRegionuChanged();
                }
            }
        }
        private global::System.Boolean _TypRegionu = false;
        partial void OnTypRegionuChanging(global::System.Boolean value);
        partial void OnTypRegionuChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.DealPipeline.DAL", "TypAnalyzy_Fronta", "TypAnalyzy")]
        public NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy TypAnalyzy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy_Fronta", "TypAnalyzy").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy_Fronta", "TypAnalyzy").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy> TypAnalyzyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy_Fronta", "TypAnalyzy");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy_Fronta", "TypAnalyzy", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.TypAnalyzy_Fronta", "TypAnalyzy").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.DealPipeline.DAL", "Fronta_SlozkaAnalyzy", "SlozkaAnalyzies")]
        public EntityCollection<NORSATIX.Isor.DealPipeline.DAL.SlozkaAnalyzy> SlozkaAnalyzies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NORSATIX.Isor.DealPipeline.DAL.SlozkaAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "SlozkaAnalyzies");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NORSATIX.Isor.DealPipeline.DAL.SlozkaAnalyzy>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "SlozkaAnalyzies", value);
                }
            }
        }

        #endregion

        #region __RB_Extensions_50

        private NORSATIX.Isor.DealPipeline.Common.Slozka _slozka = null;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public NORSATIX.Isor.DealPipeline.Common.Slozka Slozka
        {
            get { return (_slozka == null || _slozka.Id != this.SlozkaId) ? _slozka = NORSATIX.Isor.DealPipeline.Common.FolderDirectory.GetFolder(this.SlozkaId) : _slozka; }
            set { _slozka = value; }
        }

        #endregion

        #region __RB_Extensions_53
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string ZobrazeniPartneri 
        {
            get; set;
        }
        #endregion

        #region __RB_Extensions_62
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public NORSATIX.Isor.DealPipeline.Common.Partner Partner
        {
            get; set;
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="SlozkaAnalyzy")]
    public partial class SlozkaAnalyzy : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SlozkaAnalyzy object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="slozkaId">Initial value of the SlozkaId property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static SlozkaAnalyzy CreateSlozkaAnalyzy(global::System.Int64 id, global::System.Int64 slozkaId, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            SlozkaAnalyzy slozkaAnalyzy = new SlozkaAnalyzy();
            slozkaAnalyzy.Id = id;
            slozkaAnalyzy.SlozkaId = slozkaId;
            slozkaAnalyzy.LastModified = lastModified;
            slozkaAnalyzy.IsActive = isActive;
            return slozkaAnalyzy;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 SlozkaId
        {
            get
            {
                return _SlozkaId;
            }
            set
            {
                if (_SlozkaId != value)
                {
                    OnSlozkaIdChanging(value);
                    ReportPropertyChanging("SlozkaId");
                    _SlozkaId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SlozkaId");
                    OnSlozkaIdChanged();
                }
            }
        }
        private global::System.Int64 _SlozkaId;
        partial void OnSlozkaIdChanging(global::System.Int64 value);
        partial void OnSlozkaIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.DealPipeline.DAL", "Fronta_SlozkaAnalyzy", "Fronta")]
        public NORSATIX.Isor.DealPipeline.DAL.Fronta Fronta
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Fronta>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "Fronta").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Fronta>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "Fronta").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NORSATIX.Isor.DealPipeline.DAL.Fronta> FrontaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Fronta>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "Fronta");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Fronta>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "Fronta", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Fronta>("NORSATIX.Isor.DealPipeline.DAL.Fronta_SlozkaAnalyzy", "Fronta").Value = null;
                }
            }
        }

        #endregion

    }

    #endregion

}
