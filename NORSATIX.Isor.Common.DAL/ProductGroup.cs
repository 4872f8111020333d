/*
 * Defines an Entity Framework entity object for a product group record that also acts as a
 * codebook entry through DisplayField and Id. Every scalar property pairs a private backing field
 * with a setter that does nothing when the value is unchanged. Otherwise the setter calls, in
 * fixed order, the partial Changing hook, ReportPropertyChanging, SetValidValue into the field,
 * ReportPropertyChanged and the partial Changed hook. CreateProductGroup fills the required
 * properties through those setters, so the same guards and checks apply to a newly built instance.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="ProductGroup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ProductGroup : global::System.Data.Objects.DataClasses.EntityObject, ICodebook
    {
        /// <summary>
        /// Returns the ToString result, which comes from ToStringSimple, so this text and ToString
        /// always agree.
        /// </summary>
        public string DisplayField
        {
            get
            {
                return this.ToString();
            }
        }
        /// <summary>
        /// Read-only alias of the IdProductGroup key. Changes to the key must go through
        /// IdProductGroup.
        /// </summary>
        public long Id
        {
            get
            {
                return this.IdProductGroup;
            }
        }
        /// <summary>
        /// Formatting is delegated entirely to ToStringSimple, and DisplayField depends on this
        /// override.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
        /// <summary>
        /// Assigns only the properties mapped as non-nullable; Code, NameCz, ValidTo and
        /// ModifiedByOfficerId stay null. Because each value passes through a guarded setter,
        /// arguments equal to the defaults change nothing. An idProductGroup of 0 or an isActive of
        /// false raises no events, and a null name equals the initial null, so the Name setter's
        /// null check never runs and no exception is thrown.
        /// </summary>
        public static ProductGroup CreateProductGroup(long idProductGroup, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            ProductGroup productGroup = new ProductGroup();
            productGroup.IdProductGroup = idProductGroup;
            productGroup.Name = name;
            productGroup.ValidFrom = validFrom;
            productGroup.CreatedByOfficerId = createdByOfficerId;
            productGroup.Created = created;
            productGroup.Lastmodified = lastmodified;
            productGroup.IsActive = isActive;
            return productGroup;
        }
        /// <summary>
        /// Entity key (EntityKeyProperty=true), a non-nullable long that starts at 0.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdProductGroup
        {
            get
            {
                return this._IdProductGroup;
            }
            set
            {
                // Same-value assignments are dropped. For example, writing 12 over 12 runs no
                // hooks and reports nothing to the change tracker.
                if (this._IdProductGroup != value)
                {
                    // Running the Changing hook first means an exception there aborts before the
                    // tracker is told anything or the field changes.
                    this.IdProductGroupChanging(value);
                    this.ReportPropertyChanging("IdProductGroup");
                    // SetValidValue on a long hands back the same value.
                    this._IdProductGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdProductGroup");
                    this.IdProductGroupChanged();
                }
            }
        }
        private long _IdProductGroup;
        /// <summary>
        /// If no other part of the partial class gives these hooks a body, the compiler removes
        /// their calls.
        /// </summary>
        partial void IdProductGroupChanging(long value);
        partial void IdProductGroupChanged();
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
                // String inequality compares characters, not references, so an equal string from
                // another instance counts as no change.
                if (this._Code != value)
                {
                    this.CodeChanging(value);
                    this.ReportPropertyChanging("Code");
                    // The true argument permits null, in line with IsNullable=true on Code.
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
                    // With false, SetValidValue throws a ConstraintException on null.
                    // ProductGroupChanging-style hooks and ReportPropertyChanging have already run
                    // by then, while ReportPropertyChanged and NameChanged are skipped and the old
                    // name is kept. Null only arrives here when a non-null name is being cleared,
                    // since null over null is stopped by the guard.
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
                    // NameCz is optional, so null is stored without error.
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
        /// Required and non-nullable; a new instance holds DateTime.MinValue here until one is
        /// assigned.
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
                // For Nullable<DateTime>, two nulls compare equal and null against a date compares
                // unequal. Clearing an already null ValidTo is silent, but clearing a set one
                // reports a change.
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
                // Decimal equality ignores trailing zeros. If the field holds 3.0m, assigning
                // 3.00m is treated as unchanged and the original scale is kept.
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
                // Going from a number to null, or from null to a number, counts as a change. Null
                // to null does not.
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
        /// No setter in this class updates Lastmodified or ModifiedByOfficerId when other values
        /// change; callers must assign them.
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
                // IsActive defaults to false, so setting false on a new instance raises no change.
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
