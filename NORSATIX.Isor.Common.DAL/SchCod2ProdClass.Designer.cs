using System;

namespace NORSATIX.Isor.Common.DAL
{
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="SchCod2ProdClass")]
    public class SchCod2ProdClass : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Erstellen Sie ein neues SchCod2ProdClass-Objekt.
        /// </summary>
        /// <param name="idSchCod2ProdClass">Anfangswert der IdSchCod2ProdClass-Eigenschaft.</param>
        /// <param name="validFrom">Anfangswert der ValidFrom-Eigenschaft.</param>
        /// <param name="createdByOfficerId">Anfangswert der CreatedByOfficerId-Eigenschaft.</param>
        /// <param name="created">Anfangswert der Created-Eigenschaft.</param>
        /// <param name="lastmodified">Anfangswert der Lastmodified-Eigenschaft.</param>
        /// <param name="isActive">Anfangswert der IsActive-Eigenschaft.</param>
        public static SchCod2ProdClass CreateSchCod2ProdClass(global::System.Int64 idSchCod2ProdClass, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            SchCod2ProdClass schCod2ProdClass = new SchCod2ProdClass();
            schCod2ProdClass.IdSchCod2ProdClass = idSchCod2ProdClass;
            schCod2ProdClass.ValidFrom = validFrom;
            schCod2ProdClass.CreatedByOfficerId = createdByOfficerId;
            schCod2ProdClass.Created = created;
            schCod2ProdClass.Lastmodified = lastmodified;
            schCod2ProdClass.IsActive = isActive;
            return schCod2ProdClass;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IdSchCod2ProdClass
        {
            get
            {
                return _IdSchCod2ProdClass;
            }
            set
            {
                if (_IdSchCod2ProdClass != value)
                {
                    ReportPropertyChanging("IdSchCod2ProdClass");
                    _IdSchCod2ProdClass = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdSchCod2ProdClass");
                }
            }
        }
        private global::System.Int64 _IdSchCod2ProdClass;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private global::System.Decimal _CreatedByOfficerId;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("Created");
                    _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private Nullable<global::System.Decimal> _ModifiedByOfficerId;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private global::System.Boolean _IsActive;

        #endregion
        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "SchemeCode_SchCod2ProdClass", "SchemeCode")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::NORSATIX.Isor.Common.DAL.SchemeCode SchemeCode
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchemeCode").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchemeCode").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::NORSATIX.Isor.Common.DAL.SchemeCode> SchemeCodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchemeCode");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchemeCode", value);
                }
                else
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchemeCode").Value = null;
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "ProductClass_SchCod2ProdClass", "ProductClass")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::NORSATIX.Isor.Common.DAL.ProductClass ProductClass
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "ProductClass").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "ProductClass").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::NORSATIX.Isor.Common.DAL.ProductClass> ProductClassReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "ProductClass");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::NORSATIX.Isor.Common.DAL.ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "ProductClass", value);
                }
                else
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::NORSATIX.Isor.Common.DAL.ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "ProductClass").Value = null;
                }
            }
        }

        #endregion

    }
}
