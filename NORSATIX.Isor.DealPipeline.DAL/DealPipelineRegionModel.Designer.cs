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
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="Region")]
    public partial class Region : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Region object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="nazevRegionu">Initial value of the NazevRegionu property.</param>
        /// <param name="typRegionu">Initial value of the TypRegionu property.</param>
        /// <param name="platnostOd">Initial value of the PlatnostOd property.</param>
        /// <param name="platnostDo">Initial value of the PlatnostDo property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static Region CreateRegion(global::System.Int64 id, global::System.String nazevRegionu, global::System.String typRegionu, global::System.DateTime platnostOd, global::System.DateTime platnostDo, global::System.Boolean isActive)
        {
            Region region = new Region();
            region.Id = id;
            region.NazevRegionu = nazevRegionu;
            region.TypRegionu = typRegionu;
            region.PlatnostOd = platnostOd;
            region.PlatnostDo = platnostDo;
            region.IsActive = isActive;
            return region;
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
        public global::System.String NazevRegionu
        {
            get
            {
                return _NazevRegionu;
            }
            set
            {
                if (_NazevRegionu != value)
                {
                    OnNazevRegionuChanging(value);
                    ReportPropertyChanging("NazevRegionu");
                    _NazevRegionu = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("NazevRegionu");
                    OnNazevRegionuChanged();
                }
            }
        }
        private global::System.String _NazevRegionu;
        partial void OnNazevRegionuChanging(global::System.String value);
        partial void OnNazevRegionuChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TypRegionu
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
                    _TypRegionu = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TypRegionu");
                    OnTypRegionuChanged();
                }
            }
        }
        private global::System.String _TypRegionu;
        partial void OnTypRegionuChanging(global::System.String value);
        partial void OnTypRegionuChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime PlatnostOd
        {
            get
            {
                return _PlatnostOd;
            }
            set
            {
                if (_PlatnostOd != value)
                {
                    OnPlatnostOdChanging(value);
                    ReportPropertyChanging("PlatnostOd");
                    _PlatnostOd = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlatnostOd");
                    OnPlatnostOdChanged();
                }
            }
        }
        private global::System.DateTime _PlatnostOd;
        partial void OnPlatnostOdChanging(global::System.DateTime value);
        partial void OnPlatnostOdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime PlatnostDo
        {
            get
            {
                return _PlatnostDo;
            }
            set
            {
                if (_PlatnostDo != value)
                {
                    OnPlatnostDoChanging(value);
                    ReportPropertyChanging("PlatnostDo");
                    _PlatnostDo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlatnostDo");
                    OnPlatnostDoChanged();
                }
            }
        }
        private global::System.DateTime _PlatnostDo;
        partial void OnPlatnostDoChanging(global::System.DateTime value);
        partial void OnPlatnostDoChanged();
    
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
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="PracovnikRegionu")]
    public partial class PracovnikRegionu : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new PracovnikRegionu object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="uzivatelId">Initial value of the UzivatelId property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static PracovnikRegionu CreatePracovnikRegionu(global::System.Int64 id, global::System.Int64 uzivatelId, global::System.String role, global::System.Boolean isActive)
        {
            PracovnikRegionu pracovnikRegionu = new PracovnikRegionu();
            pracovnikRegionu.Id = id;
            pracovnikRegionu.UzivatelId = uzivatelId;
            pracovnikRegionu.Role = role;
            pracovnikRegionu.IsActive = isActive;
            return pracovnikRegionu;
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
        public global::System.String Role
        {
            get
            {
                return _Role;
            }
            set
            {
                if (_Role != value)
                {
                    OnRoleChanging(value);
                    ReportPropertyChanging("Role");
                    _Role = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Role");
                    OnRoleChanged();
                }
            }
        }
        private global::System.String _Role;
        partial void OnRoleChanging(global::System.String value);
        partial void OnRoleChanged();
    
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
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.DealPipeline.DAL", "Region_PracovnikRegionu", "Region")]
        public NORSATIX.Isor.DealPipeline.DAL.Region Region
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Region>("NORSATIX.Isor.DealPipeline.DAL.Region_PracovnikRegionu", "Region").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Region>("NORSATIX.Isor.DealPipeline.DAL.Region_PracovnikRegionu", "Region").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NORSATIX.Isor.DealPipeline.DAL.Region> RegionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Region>("NORSATIX.Isor.DealPipeline.DAL.Region_PracovnikRegionu", "Region");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Region>("NORSATIX.Isor.DealPipeline.DAL.Region_PracovnikRegionu", "Region", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.Region>("NORSATIX.Isor.DealPipeline.DAL.Region_PracovnikRegionu", "Region").Value = null;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="NastaveniUzivatele")]
    public partial class NastaveniUzivatele : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new NastaveniUzivatele object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static NastaveniUzivatele CreateNastaveniUzivatele(global::System.Int64 id, global::System.Boolean isActive)
        {
            NastaveniUzivatele nastaveniUzivatele = new NastaveniUzivatele();
            nastaveniUzivatele.Id = id;
            nastaveniUzivatele.IsActive = isActive;
            return nastaveniUzivatele;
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TypAnalyzyId
        {
            get
            {
                return _TypAnalyzyId;
            }
            set
            {
                if (_TypAnalyzyId != value)
                {
                    OnTypAnalyzyIdChanging(value);
                    ReportPropertyChanging("TypAnalyzyId");
                    _TypAnalyzyId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TypAnalyzyId");
                    OnTypAnalyzyIdChanged();
                }
            }
        }
        private global::System.Nullable<global::System.Int64> _TypAnalyzyId;
        partial void OnTypAnalyzyIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnTypAnalyzyIdChanged();
    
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
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.DealPipeline.DAL", "PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu")]
        public NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu PracovnikRegionu
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu>("NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu>("NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu> PracovnikRegionuReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu>("NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu>("NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu>("NORSATIX.Isor.DealPipeline.DAL.PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu").Value = null;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.DealPipeline.DAL", Name="TypAnalyzy")]
    public partial class TypAnalyzy : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new TypAnalyzy object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="kodAnalyzy">Initial value of the KodAnalyzy property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static TypAnalyzy CreateTypAnalyzy(global::System.Int64 id, global::System.String kodAnalyzy, global::System.Boolean isActive)
        {
            TypAnalyzy typAnalyzy = new TypAnalyzy();
            typAnalyzy.Id = id;
            typAnalyzy.KodAnalyzy = kodAnalyzy;
            typAnalyzy.IsActive = isActive;
            return typAnalyzy;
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
        public global::System.String KodAnalyzy
        {
            get
            {
                return _KodAnalyzy;
            }
            set
            {
                if (_KodAnalyzy != value)
                {
                    OnKodAnalyzyChanging(value);
                    ReportPropertyChanging("KodAnalyzy");
                    _KodAnalyzy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("KodAnalyzy");
                    OnKodAnalyzyChanged();
                }
            }
        }
        private global::System.String _KodAnalyzy;
        partial void OnKodAnalyzyChanging(global::System.String value);
        partial void OnKodAnalyzyChanged();
    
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

    #endregion

}
