/*
 * Defines an Entity Framework entity object for a product type record that also serves as a
 * codebook entry through DisplayField and Id. Each scalar property keeps a private backing field
 * behind a setter that compares old and new values and skips unchanged assignments. For a real
 * change, the setter runs the partial Changing hook, reports the pending change, stores the value
 * via SetValidValue, reports the completed change and runs the partial Changed hook, always in
 * that order. CreateProductType sets the required properties through those same setters.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="ProductType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ProductType : global::System.Data.Objects.DataClasses.EntityObject, ICodebook
    {
        /// <summary>
        /// Returns the text of ToString, itself taken from ToStringSimple, so both always yield the
        /// same string.
        /// </summary>
        public string DisplayField
        {
            get
            {
                return this.ToString();
            }
        }
        /// <summary>
        /// Read-only alias of the IdProductType key; changing the key is done only through
        /// IdProductType.
        /// </summary>
        public long Id
        {
            get
            {
                return this.IdProductType;
            }
        }
        /// <summary>
        /// Leaves all formatting to ToStringSimple; DisplayField reads its text from here.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
        /// <summary>
        /// Fills the non-nullable properties only and leaves Code, NameCz, ValidTo and
        /// ModifiedByOfficerId null. Every value passes through a guarded setter, so an
        /// idProductType of 0 or an isActive of false matches the defaults and raises no events. A
        /// null name equals the initial null, which skips the Name setter's null check entirely, so
        /// no exception is thrown here.
        /// </summary>
        public static ProductType CreateProductType(long idProductType, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            ProductType productType = new ProductType();
            productType.IdProductType = idProductType;
            productType.Name = name;
            productType.ValidFrom = validFrom;
            productType.CreatedByOfficerId = createdByOfficerId;
            productType.Created = created;
            productType.Lastmodified = lastmodified;
            productType.IsActive = isActive;
            return productType;
        }
        /// <summary>
        /// Entity key (EntityKeyProperty=true), a non-nullable long that is 0 until assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdProductType
        {
            get
            {
                return this._IdProductType;
            }
            set
            {
                // Writing the value already held, such as 4 over 4, does nothing: no hooks run and
                // the tracker records no change.
                if (this._IdProductType != value)
                {
                    // The Changing hook runs before the tracker is told, so an exception thrown
                    // there leaves both the field and the tracker as they were.
                    this.IdProductTypeChanging(value);
                    this.ReportPropertyChanging("IdProductType");
                    // For a long, SetValidValue returns its argument as is.
                    this._IdProductType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdProductType");
                    this.IdProductTypeChanged();
                }
            }
        }
        private long _IdProductType;
        /// <summary>
        /// Without an implementation in another part of the partial class, the compiler drops the
        /// calls to these hooks.
        /// </summary>
        partial void IdProductTypeChanging(long value);
        partial void IdProductTypeChanged();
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
                // String != compares contents, so an equal string from a different instance is
                // treated as unchanged.
                if (this._Code != value)
                {
                    this.CodeChanging(value);
                    this.ReportPropertyChanging("Code");
                    // The true flag accepts null, consistent with IsNullable=true on Code.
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
                    // The false flag makes SetValidValue throw a ConstraintException for null. By
                    // then NameChanging and ReportPropertyChanging have run, but
                    // ReportPropertyChanged and NameChanged have not, and the previous name
                    // remains. Null reaches this line only when replacing a non-null name, because
                    // null over null never passes the guard.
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
                    // Optional, so null is stored without error.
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
        /// Required start of validity; it holds DateTime.MinValue on a new instance until set.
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
                // Nullable<DateTime> comparison treats null and null as equal but null and any
                // date as different. Clearing a null ValidTo is silent, while clearing a set one
                // is reported.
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
                // Decimal comparison ignores scale. With 8.0m stored, assigning 8.00m counts as no
                // change and the stored scale stays as it was.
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
                // Moving between null and a number is reported as a change; null to null is not.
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
        /// properties change; callers must set them.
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
                // IsActive starts as false, so setting false on a new instance reports nothing.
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
    }
}
