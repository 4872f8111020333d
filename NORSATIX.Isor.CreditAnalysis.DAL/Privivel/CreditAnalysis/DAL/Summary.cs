/*
 * Holds one Summary row as an Entity Framework entity. Three checks, named TestKo, Pregrading and
 * Rating, each carry a yes/no flag, a note, a numeric status and a status code, next to creation,
 * modification, activity and free-text fields. Every mapped property setter writes through
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged, so the
 * object context tracking the entity sees each real change. The owning Header is reached through
 * the relationship manager of the Header_Summary association, not through a stored field. Three
 * unmapped properties turn the status codes into display text via RegisterLogic, computing each
 * text once on first read.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    /// <summary>
    /// EdmEntityType binds the class to the Summary entity type of the model. DataContract with
    /// IsReference=true keeps object identity during DataContract serialization, so an object
    /// reached twice through relationships is written once and referenced after that.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="Summary")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class Summary : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Summary object.
        /// </summary>
        /// <param name="idSummary">Initial value of the IdSummary property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdById">Initial value of the CreatedById property.</param>
        /// <param name="dateCreated">Initial value of the DateCreated property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static Summary CreateSummary(global::System.Int64 idSummary, global::System.String createdBy, global::System.Int64 createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            // Only the non-nullable columns are filled here; the nullable ones keep their defaults
            // of null. Values go through the property setters, so each assignment raises change
            // notifications. CreatedBy uses SetValidValue(value, false), so passing null for
            // createdBy throws a ConstraintException.
            Summary summary = new Summary();
            summary.IdSummary = idSummary;
            summary.CreatedBy = createdBy;
            summary.CreatedById = createdById;
            summary.DateCreated = dateCreated;
            summary.LastModified= lastModified;
            summary.IsActive = isActive;
            return summary;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// IdSummary is the entity key (EntityKeyProperty=true) and cannot be null, so Entity
        /// Framework uses it to identify the row.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 IdSummary
        {
            get
            {
                return _IdSummary;
            }
            set
            {
                // The inequality check skips notifications when the same value is assigned again.
                // For example, setting IdSummary to 5 while it is already 5 does nothing, so the
                // property is not marked modified.
                if (_IdSummary != value)
                {
                    // Changing must be reported before the field is written and Changed after it.
                    // The change tracker takes the original value at ReportPropertyChanging, so
                    // writing the field first would lose it.
                    ReportPropertyChanging("IdSummary");
                    _IdSummary = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdSummary");
                }
            }
        }
        private global::System.Int64 _IdSummary;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> TestKo
        {
            get
            {
                return _TestKo;
            }
            set
            {
                // Nullable<bool> comparison is lifted. Going from null to false gives null !=
                // false, which is true, so notifications fire. Assigning null while the value is
                // already null gives false, so nothing is reported.
                if (_TestKo != value)
                {
                    ReportPropertyChanging("TestKo");
                    // TestKo is nullable in the model (a plain EdmScalarProperty), so
                    // SetValidValue lets null through.
                    _TestKo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TestKo");
                }
            }
        }
        private global::System.Nullable<global::System.Boolean> _TestKo;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String TestKoNote
        {
            get
            {
                return _TestKoNote;
            }
            set
            {
                if (_TestKoNote != value)
                {
                    ReportPropertyChanging("TestKoNote");
                    // The true argument marks the column as nullable, so SetValidValue accepts
                    // null here. Compare CreatedBy, which passes false.
                    _TestKoNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TestKoNote");
                }
            }
        }
        private global::System.String _TestKoNote;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> TestKoStatus
        {
            get
            {
                return _TestKoStatus;
            }
            set
            {
                // Decimal equality compares numeric value, not scale. Changing TestKoStatus from
                // 1.0 to 1.00 therefore raises no notification, and the stored scale stays 1.0.
                if (_TestKoStatus != value)
                {
                    ReportPropertyChanging("TestKoStatus");
                    _TestKoStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TestKoStatus");
                }
            }
        }
        private global::System.Nullable<global::System.Decimal> _TestKoStatus;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String TestKoStatusCode
        {
            get
            {
                return _TestKoStatusCode;
            }
            set
            {
                // TestKoStatusCode is the key that TestKoStatusText looks up. String != is ordinal
                // and case-sensitive, so replacing "a" with "A" counts as a change.
                if (_TestKoStatusCode != value)
                {
                    ReportPropertyChanging("TestKoStatusCode");
                    _TestKoStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TestKoStatusCode");
                }
            }
        }
        private global::System.String _TestKoStatusCode;
    
        /// <summary>
        /// Pregrading group: the same flag, note, status and status code layout as the TestKo
        /// group, with the same null rules.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> Pregrading
        {
            get
            {
                return _Pregrading;
            }
            set
            {
                if (_Pregrading != value)
                {
                    ReportPropertyChanging("Pregrading");
                    _Pregrading = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Pregrading");
                }
            }
        }
        private global::System.Nullable<global::System.Boolean> _Pregrading;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String PregradingNote
        {
            get
            {
                return _PregradingNote;
            }
            set
            {
                if (_PregradingNote != value)
                {
                    ReportPropertyChanging("PregradingNote");
                    _PregradingNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PregradingNote");
                }
            }
        }
        private global::System.String _PregradingNote;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> PregradingStatus
        {
            get
            {
                return _PregradingStatus;
            }
            set
            {
                if (_PregradingStatus != value)
                {
                    ReportPropertyChanging("PregradingStatus");
                    _PregradingStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PregradingStatus");
                }
            }
        }
        private global::System.Nullable<global::System.Decimal> _PregradingStatus;
    
        /// <summary>
        /// PregradingStatusCode is the input of the PregradingStatusText lookup further down.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String PregradingStatusCode
        {
            get
            {
                return _PregradingStatusCode;
            }
            set
            {
                if (_PregradingStatusCode != value)
                {
                    ReportPropertyChanging("PregradingStatusCode");
                    _PregradingStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PregradingStatusCode");
                }
            }
        }
        private global::System.String _PregradingStatusCode;
    
        /// <summary>
        /// Rating group: the same four-part layout again. RatingStatusCode feeds RatingStatusText.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> Rating
        {
            get
            {
                return _Rating;
            }
            set
            {
                if (_Rating != value)
                {
                    ReportPropertyChanging("Rating");
                    _Rating = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Rating");
                }
            }
        }
        private global::System.Nullable<global::System.Boolean> _Rating;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String RatingNote
        {
            get
            {
                return _RatingNote;
            }
            set
            {
                if (_RatingNote != value)
                {
                    ReportPropertyChanging("RatingNote");
                    _RatingNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RatingNote");
                }
            }
        }
        private global::System.String _RatingNote;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> RatingStatus
        {
            get
            {
                return _RatingStatus;
            }
            set
            {
                if (_RatingStatus != value)
                {
                    ReportPropertyChanging("RatingStatus");
                    _RatingStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RatingStatus");
                }
            }
        }
        private global::System.Nullable<global::System.Decimal> _RatingStatus;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String RatingStatusCode
        {
            get
            {
                return _RatingStatusCode;
            }
            set
            {
                if (_RatingStatusCode != value)
                {
                    ReportPropertyChanging("RatingStatusCode");
                    _RatingStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RatingStatusCode");
                }
            }
        }
        private global::System.String _RatingStatusCode;
    
        /// <summary>
        /// CreatedBy is the only string column declared IsNullable=false. SetValidValue(value,
        /// false) rejects null, so this column must always hold a string.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (_CreatedBy != value)
                {
                    ReportPropertyChanging("CreatedBy");
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                }
            }
        }
        private global::System.String _CreatedBy;
    
        /// <summary>
        /// CreatedById is a plain Int64, so an object not built through CreateSummary holds 0 until
        /// it is set.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int64 CreatedById
        {
            get
            {
                return _CreatedById;
            }
            set
            {
                if (_CreatedById != value)
                {
                    ReportPropertyChanging("CreatedById");
                    _CreatedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                }
            }
        }
        private global::System.Int64 _CreatedById;
    
        /// <summary>
        /// DateTime equality compares ticks only, ignoring Kind. Reassigning the same instant with
        /// a different Kind raises no notification and keeps the old Kind.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime DateCreated
        {
            get
            {
                return _DateCreated;
            }
            set
            {
                if (_DateCreated != value)
                {
                    ReportPropertyChanging("DateCreated");
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                }
            }
        }
        private global::System.DateTime _DateCreated;
    
        /// <summary>
        /// ModifiedBy and ModifiedById are nullable, unlike the CreatedBy pair, so a row that was
        /// never modified can leave both null.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    ReportPropertyChanging("ModifiedBy");
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                }
            }
        }
        private global::System.String _ModifiedBy;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> ModifiedById
        {
            get
            {
                return _ModifiedById;
            }
            set
            {
                if (_ModifiedById != value)
                {
                    ReportPropertyChanging("ModifiedById");
                    _ModifiedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                }
            }
        }
        private global::System.Nullable<global::System.Int64> _ModifiedById;
    
        /// <summary>
        /// LastModified is not nullable and is filled by CreateSummary. An object created with new
        /// holds DateTime.MinValue until it is set.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("LastModified");
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                }
            }
        }
        private global::System.DateTime _LastModified;
    
        /// <summary>
        /// IsActive is a plain bool, so it defaults to false unless CreateSummary or a caller sets
        /// it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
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
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private global::System.Boolean _IsActive;
    
        /// <summary>
        /// Notes and Dummy below are optional strings and follow the same nullable setter pattern
        /// as the note columns.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                if (_Notes != value)
                {
                    ReportPropertyChanging("Notes");
                    _Notes = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                }
            }
        }
        private global::System.String _Notes;
    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String Dummy
        {
            get
            {
                return _Dummy;
            }
            set
            {
                if (_Dummy != value)
                {
                    ReportPropertyChanging("Dummy");
                    _Dummy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Dummy");
                }
            }
        }
        private global::System.String _Dummy;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore leave Header out of XML and SOAP serialization, while
        /// DataMember keeps it for DataContract. Header and HeaderReference both work on the same
        /// EntityReference, so they address one relationship end.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NORSATIX.Isor.CreditAnalysis.DAL", "Header_Summary", "Header")]
        public Header Header
        {
            get
            {
                // Nothing is cached in the entity. Each read asks the relationship manager and
                // returns whatever Value that EntityReference currently holds. The association and
                // role strings must match the EdmRelationshipNavigationProperty attribute and the
                // model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Header").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Header").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the reference object from designers. Callers use it to reach the
        /// EntityReference itself rather than only its Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Header> HeaderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Header");
            }
            set
            {
                // A non-null reference is handed to InitializeRelatedReference, so an
                // EntityReference built elsewhere, such as one restored by DataContract
                // deserialization, becomes this entity's reference. A null value only clears the
                // related Header and keeps the existing reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Header", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Header").Value = null;
                }
            }
        }
        #endregion

        #region Other Properties

        /// <summary>
        /// Holds the computed text, with null meaning not computed yet. It has no Edm or DataMember
        /// attribute, so it is neither mapped nor part of the data contract.
        /// </summary>
        private string testKoStatusText;
        public string TestKoStatusText
        {
            get
            {
                // The lookup runs only while the field is null. If the looked-up result is null,
                // the next read repeats the lookup. Once a string is stored, it is returned even
                // if TestKoStatusCode or the current language changes later.
                if (testKoStatusText == null)
                {
                    // The language is read at the moment of the first successful lookup. For
                    // example, text computed while CurrentLanguage is one language stays in that
                    // language for the life of this object.
                    testKoStatusText = RegisterLogic.GetResultByCode(TestKoStatusCode
                        , LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }

                return testKoStatusText;
            }
        }

        /// <summary>
        /// Uses the same cache-on-first-read rule as testKoStatusText, keyed by
        /// PregradingStatusCode.
        /// </summary>
        private string pregradingStatusText;
        public string PregradingStatusText
        {
            get
            {
                if (pregradingStatusText == null)
                {
                    pregradingStatusText = RegisterLogic.GetResultByCode(PregradingStatusCode
                        , LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }

                return pregradingStatusText;
            }
        }

        /// <summary>
        /// Uses the same cache-on-first-read rule again, keyed by RatingStatusCode. A stored text
        /// is not refreshed when the code changes.
        /// </summary>
        private string ratingStatusText;
        public string RatingStatusText
        {
            get
            {
                if (ratingStatusText == null)
                {
                    ratingStatusText = RegisterLogic.GetResultByCode(RatingStatusCode
                        , LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }

                return ratingStatusText;
            }
	    }
	    #endregion


	}
}
