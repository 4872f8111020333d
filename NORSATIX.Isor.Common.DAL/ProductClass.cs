/*
 * Defines an Entity Framework entity object for a product class record that also serves as a
 * codebook entry through DisplayField and Id. Each scalar property keeps its value in a private
 * backing field. Its setter acts only when the new value differs from the stored one: it runs a
 * partial Changing hook, calls ReportPropertyChanging, stores the value through SetValidValue,
 * calls ReportPropertyChanged and runs the Changed hook. CreateProductClass builds an instance by
 * sending the required values through those same setters. The two navigation collections are not
 * stored here; they are fetched and initialized through the entity's RelationshipManager.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.DAL;
using System;
using System.CodeDom.Compiler;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using pbc = global::System.ComponentModel;
namespace NORSATIX.Isor.Common.DAL
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="ProductClass")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ProductClass : global::System.Data.Objects.DataClasses.EntityObject, ICodebook
    {
        /// <summary>
        /// Returns whatever ToString produces, and ToString returns ToStringSimple, so the
        /// displayed text and ToString always match. Changing the ToString override changes this
        /// value too.
        /// </summary>
        public string DisplayField
        {
            get
            {
                return this.ToString();
            }
        }
        /// <summary>
        /// Read-only alias of the IdProductClass key. Because it has no setter, the key can only
        /// change through IdProductClass and its change-tracking setter.
        /// </summary>
        public long Id
        {
            get
            {
                return this.IdProductClass;
            }
        }
        /// <summary>
        /// All formatting is delegated to ToStringSimple, and DisplayField relies on this override
        /// for its text.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
        /// <summary>
        /// Sets exactly the properties mapped with IsNullable=false and leaves Code, NameCz,
        /// ValidTo, ModifiedByOfficerId and LongCode null. Each assignment goes through a setter
        /// whose equality guard compares against the fresh defaults. Passing 0 for idProductClass
        /// or false for isActive matches the default field values, so those setters raise no change
        /// events. Passing null for name equals the initial null, so the null check in the Name
        /// setter is skipped and nothing throws here.
        /// </summary>
        public static ProductClass CreateProductClass(long idProductClass, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            ProductClass productClass = new ProductClass();
            productClass.IdProductClass = idProductClass;
            productClass.Name = name;
            productClass.ValidFrom = validFrom;
            productClass.CreatedByOfficerId = createdByOfficerId;
            productClass.Created = created;
            productClass.Lastmodified = lastmodified;
            productClass.IsActive = isActive;
            return productClass;
        }
        /// <summary>
        /// Entity key of the product class (EntityKeyProperty=true), a non-nullable long that
        /// starts at 0 on a new instance.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdProductClass
        {
            get
            {
                return this._IdProductClass;
            }
            set
            {
                // Assigning the current value does nothing. For example, setting 7 when the field
                // already holds 7 skips both hooks and both change reports, so the tracker never
                // sees a modification.
                if (this._IdProductClass != value)
                {
                    // The Changing hook runs first, so an exception thrown there leaves the field
                    // and the tracker untouched. The Changed hook runs last, after the new value
                    // is stored and reported.
                    this.IdProductClassChanging(value);
                    this.ReportPropertyChanging("IdProductClass");
                    // For a long, SetValidValue returns the value it is given.
                    this._IdProductClass = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdProductClass");
                    this.IdProductClassChanged();
                }
            }
        }
        private long _IdProductClass;
        /// <summary>
        /// Partial hooks with no body here. If no other part of this partial class implements them,
        /// the compiler removes the calls, including the evaluation of their arguments.
        /// </summary>
        partial void IdProductClassChanging(long value);
        partial void IdProductClassChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                // String != compares contents, so assigning an equal string held in another
                // instance counts as unchanged and raises nothing.
                if (this._Code != value)
                {
                    this.CodeChanging(value);
                    this.ReportPropertyChanging("Code");
                    // Passing true allows null, which matches IsNullable=true on Code, so clearing
                    // the code is accepted.
                    this._Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Code");
                    this.CodeChanged();
                }
            }
        }
        private string _Code;
        partial void CodeChanging(string value);
        partial void CodeChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.NameChanging(value);
                    this.ReportPropertyChanging("Name");
                    // Passing false makes SetValidValue throw a ConstraintException for null. That
                    // throw comes after NameChanging and ReportPropertyChanging have run, so
                    // ReportPropertyChanged and NameChanged are skipped and the old name stays in
                    // the field. A null only reaches this line when the current name is non-null,
                    // because the guard above stops null-to-null.
                    this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Name");
                    this.NameChanged();
                }
            }
        }
        private string _Name;
        partial void NameChanging(string value);
        partial void NameChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.NameCzChanging(value);
                    this.ReportPropertyChanging("NameCz");
                    // Nullable like Code, so null is stored without error.
                    this._NameCz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("NameCz");
                    this.NameCzChanged();
                }
            }
        }
        private string _NameCz;
        partial void NameCzChanging(string value);
        partial void NameCzChanged();
        /// <summary>
        /// Required start of validity. As a DateTime it cannot be null, and on a new instance it
        /// holds DateTime.MinValue until a value is assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return this._ValidFrom;
            }
            set
            {
                if (this._ValidFrom != value)
                {
                    this.ValidFromChanging(value);
                    this.ReportPropertyChanging("ValidFrom");
                    this._ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidFrom");
                    this.ValidFromChanged();
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        partial void ValidFromChanging(global::System.DateTime value);
        partial void ValidFromChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return this._ValidTo;
            }
            set
            {
                // The lifted != on Nullable<DateTime> treats two nulls as equal and null versus
                // any date as different. Setting null on a null ValidTo does nothing, while
                // setting a date on it reports a change.
                if (this._ValidTo != value)
                {
                    this.ValidToChanging(value);
                    this.ReportPropertyChanging("ValidTo");
                    this._ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidTo");
                    this.ValidToChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidTo;
        partial void ValidToChanging(global::System.Nullable<global::System.DateTime> value);
        partial void ValidToChanged();
        /// <summary>
        /// Required creator identifier, stored as a decimal rather than an integer.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreatedByOfficerId
        {
            get
            {
                return this._CreatedByOfficerId;
            }
            set
            {
                // Decimal != compares numeric value and ignores scale. If the field holds 5.0m,
                // assigning 5.00m counts as unchanged and the stored value keeps its original
                // scale.
                if (this._CreatedByOfficerId != value)
                {
                    this.CreatedByOfficerIdChanging(value);
                    this.ReportPropertyChanging("CreatedByOfficerId");
                    this._CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CreatedByOfficerId");
                    this.CreatedByOfficerIdChanged();
                }
            }
        }
        private decimal _CreatedByOfficerId;
        partial void CreatedByOfficerIdChanging(decimal value);
        partial void CreatedByOfficerIdChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.CreatedChanging(value);
                    this.ReportPropertyChanging("Created");
                    this._Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Created");
                    this.CreatedChanged();
                }
            }
        }
        private global::System.DateTime _Created;
        partial void CreatedChanging(global::System.DateTime value);
        partial void CreatedChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> ModifiedByOfficerId
        {
            get
            {
                return this._ModifiedByOfficerId;
            }
            set
            {
                // Under the lifted comparison, null and a number differ. Clearing a set
                // ModifiedByOfficerId reports a change; clearing one that is already null does
                // not.
                if (this._ModifiedByOfficerId != value)
                {
                    this.ModifiedByOfficerIdChanging(value);
                    this.ReportPropertyChanging("ModifiedByOfficerId");
                    this._ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ModifiedByOfficerId");
                    this.ModifiedByOfficerIdChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _ModifiedByOfficerId;
        partial void ModifiedByOfficerIdChanging(global::System.Nullable<decimal> value);
        partial void ModifiedByOfficerIdChanged();
        /// <summary>
        /// No setter in this class updates Lastmodified or ModifiedByOfficerId when other
        /// properties change, so callers must assign them.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return this._Lastmodified;
            }
            set
            {
                if (this._Lastmodified != value)
                {
                    this.LastmodifiedChanging(value);
                    this.ReportPropertyChanging("Lastmodified");
                    this._Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Lastmodified");
                    this.LastmodifiedChanged();
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        partial void LastmodifiedChanging(global::System.DateTime value);
        partial void LastmodifiedChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                // A new instance starts with IsActive false, so assigning false at that point
                // raises no change.
                if (this._IsActive != value)
                {
                    this.IsActiveChanging(value);
                    this.ReportPropertyChanging("IsActive");
                    this._IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsActive");
                    this.IsActiveChanged();
                }
            }
        }
        private bool _IsActive;
        partial void IsActiveChanging(bool value);
        partial void IsActiveChanged();
        /// <summary>
        /// Optional longer code, nullable like Code and accepted as null by SetValidValue.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LongCode
        {
            get
            {
                return this._LongCode;
            }
            set
            {
                if (this._LongCode != value)
                {
                    this.LongCodeChanging(value);
                    this.ReportPropertyChanging("LongCode");
                    this._LongCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("LongCode");
                    this.LongCodeChanged();
                }
            }
        }
        private string _LongCode;
        partial void LongCodeChanging(string value);
        partial void LongCodeChanged();
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization. There, IsReference=true on the class
        /// lets back-references between related entities serialize without looping.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "ProductClass_AccType2ProdClass", "AccType2ProdClasses")]
        public global::System.Data.Objects.DataClasses.EntityCollection<AccType2ProdClass> AccType2ProdClasses
        {
            get
            {
                // The collection is not cached in a field. Each read asks the RelationshipManager
                // using the namespace-qualified relationship name and the role name, which must
                // agree with the navigation attribute above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<AccType2ProdClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "AccType2ProdClasses");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. Only a
                // non-null collection is passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<AccType2ProdClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "AccType2ProdClasses", value);
                }
            }
        }
        /// <summary>
        /// Second navigation collection, serialized the same way as AccType2ProdClasses: through
        /// data contracts only, never through XML or SOAP.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "ProductClass_SchCod2ProdClass", "SchCod2ProdClasses")]
        public global::System.Data.Objects.DataClasses.EntityCollection<SchCod2ProdClass> SchCod2ProdClasses
        {
            get
            {
                // Looked up anew on every read from the RelationshipManager, using the
                // ProductClass_SchCod2ProdClass relationship and the SchCod2ProdClasses role.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<SchCod2ProdClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "SchCod2ProdClasses");
            }
            set
            {
                // As with the other collection, assigning null is silently ignored rather than
                // clearing the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<SchCod2ProdClass>("NORSATIX.Isor.Common.DAL.ProductClass_SchCod2ProdClass", "SchCod2ProdClasses", value);
                }
            }
        }
    }
}
