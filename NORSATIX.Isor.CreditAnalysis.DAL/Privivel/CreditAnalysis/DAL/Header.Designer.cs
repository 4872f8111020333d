using System.Linq;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="Header")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Header : global::System.Data.Objects.DataClasses.EntityObject
    {
        public static Header CreateHeader(long idHeader, long folderId, string createdBy, long createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, bool isActive)
        {
            Header header = new Header();
            header.IdHeader = idHeader;
            header.FolderId = folderId;
            header.CreatedBy = createdBy;
            header.CreatedById = createdById;
            header.DateCreated = dateCreated;
            header.LastModified = lastModified;
            header.IsActive = isActive;
            return header;
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdHeader
        {
            get
            {
                return _IdHeader;
            }
            set
            {
                if (_IdHeader != value)
                {
                    OnIdHeaderChanging(value);
                    ReportPropertyChanging("IdHeader");
                    _IdHeader = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdHeader");
                    OnIdHeaderChanged();
                }
            }
        }
        private long _IdHeader;
        partial void OnIdHeaderChanging(long value);
        partial void OnIdHeaderChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long FolderId
        {
            get
            {
                return _FolderId;
            }
            set
            {
                if (_FolderId != value)
                {
                    OnFolderIdChanging(value);
                    ReportPropertyChanging("FolderId");
                    _FolderId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FolderId");
                    OnFolderIdChanged();
                }
            }
        }
        private long _FolderId;
        partial void OnFolderIdChanging(long value);
        partial void OnFolderIdChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Recommendations
        {
            get
            {
                return _Recommendations;
            }
            set
            {
                if (_Recommendations != value)
                {
                    OnRecommendationsChanging(value);
                    ReportPropertyChanging("Recommendations");
                    _Recommendations = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Recommendations");
                    OnRecommendationsChanged();
                }
            }
        }
        private string _Recommendations;
        partial void OnRecommendationsChanging(string value);
        partial void OnRecommendationsChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> AnalysisType
        {
            get
            {
                return _AnalysisType;
            }
            set
            {
                if (_AnalysisType != value)
                {
                    OnAnalysisTypeChanging(value);
                    ReportPropertyChanging("AnalysisType");
                    _AnalysisType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AnalysisType");
                    OnAnalysisTypeChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _AnalysisType;
        partial void OnAnalysisTypeChanging(global::System.Nullable<decimal> value);
        partial void OnAnalysisTypeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> CharacteristicResult
        {
            get
            {
                return _CharacteristicResult;
            }
            set
            {
                if (_CharacteristicResult != value)
                {
                    OnCharacteristicResultChanging(value);
                    ReportPropertyChanging("CharacteristicResult");
                    _CharacteristicResult = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CharacteristicResult");
                    OnCharacteristicResultChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _CharacteristicResult;
        partial void OnCharacteristicResultChanging(global::System.Nullable<decimal> value);
        partial void OnCharacteristicResultChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CharacteristicResultCode
        {
            get
            {
                return _CharacteristicResultCode;
            }
            set
            {
                if (_CharacteristicResultCode != value)
                {
                    OnCharacteristicResultCodeChanging(value);
                    ReportPropertyChanging("CharacteristicResultCode");
                    _CharacteristicResultCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CharacteristicResultCode");
                    OnCharacteristicResultCodeChanged();
                }
            }
        }
        private string _CharacteristicResultCode;
        partial void OnCharacteristicResultCodeChanging(string value);
        partial void OnCharacteristicResultCodeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> CutOffResult
        {
            get
            {
                return _CutOffResult;
            }
            set
            {
                if (_CutOffResult != value)
                {
                    OnCutOffResultChanging(value);
                    ReportPropertyChanging("CutOffResult");
                    _CutOffResult = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CutOffResult");
                    OnCutOffResultChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _CutOffResult;
        partial void OnCutOffResultChanging(global::System.Nullable<decimal> value);
        partial void OnCutOffResultChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CutOffResultCode
        {
            get
            {
                return _CutOffResultCode;
            }
            set
            {
                if (_CutOffResultCode != value)
                {
                    OnCutOffResultCodeChanging(value);
                    ReportPropertyChanging("CutOffResultCode");
                    _CutOffResultCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CutOffResultCode");
                    OnCutOffResultCodeChanged();
                }
            }
        }
        private string _CutOffResultCode;
        partial void OnCutOffResultCodeChanging(string value);
        partial void OnCutOffResultCodeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> RedFlagsResult
        {
            get
            {
                return _RedFlagsResult;
            }
            set
            {
                if (_RedFlagsResult != value)
                {
                    OnRedFlagsResultChanging(value);
                    ReportPropertyChanging("RedFlagsResult");
                    _RedFlagsResult = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RedFlagsResult");
                    OnRedFlagsResultChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _RedFlagsResult;
        partial void OnRedFlagsResultChanging(global::System.Nullable<decimal> value);
        partial void OnRedFlagsResultChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RedFlagsResultCode
        {
            get
            {
                return _RedFlagsResultCode;
            }
            set
            {
                if (_RedFlagsResultCode != value)
                {
                    OnRedFlagsResultCodeChanging(value);
                    ReportPropertyChanging("RedFlagsResultCode");
                    _RedFlagsResultCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RedFlagsResultCode");
                    OnRedFlagsResultCodeChanged();
                }
            }
        }
        private string _RedFlagsResultCode;
        partial void OnRedFlagsResultCodeChanging(string value);
        partial void OnRedFlagsResultCodeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> SummaryResult
        {
            get
            {
                return _SummaryResult;
            }
            set
            {
                if (_SummaryResult != value)
                {
                    OnSummaryResultChanging(value);
                    ReportPropertyChanging("SummaryResult");
                    _SummaryResult = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SummaryResult");
                    OnSummaryResultChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _SummaryResult;
        partial void OnSummaryResultChanging(global::System.Nullable<decimal> value);
        partial void OnSummaryResultChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SummaryResultCode
        {
            get
            {
                return _SummaryResultCode;
            }
            set
            {
                if (_SummaryResultCode != value)
                {
                    OnSummaryResultCodeChanging(value);
                    ReportPropertyChanging("SummaryResultCode");
                    _SummaryResultCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("SummaryResultCode");
                    OnSummaryResultCodeChanged();
                }
            }
        }
        private string _SummaryResultCode;
        partial void OnSummaryResultCodeChanging(string value);
        partial void OnSummaryResultCodeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> FinalResult
        {
            get
            {
                return _FinalResult;
            }
            set
            {
                if (_FinalResult != value)
                {
                    OnFinalResultChanging(value);
                    ReportPropertyChanging("FinalResult");
                    _FinalResult = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FinalResult");
                    OnFinalResultChanged();
                }
            }
        }
        private global::System.Nullable<decimal> _FinalResult;
        partial void OnFinalResultChanging(global::System.Nullable<decimal> value);
        partial void OnFinalResultChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalResultCode
        {
            get
            {
                return _FinalResultCode;
            }
            set
            {
                if (_FinalResultCode != value)
                {
                    OnFinalResultCodeChanging(value);
                    ReportPropertyChanging("FinalResultCode");
                    _FinalResultCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinalResultCode");
                    OnFinalResultCodeChanged();
                }
            }
        }
        private string _FinalResultCode;
        partial void OnFinalResultCodeChanging(string value);
        partial void OnFinalResultCodeChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (_CreatedBy != value)
                {
                    OnCreatedByChanging(value);
                    ReportPropertyChanging("CreatedBy");
                    _CreatedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                    OnCreatedByChanged();
                }
            }
        }
        private string _CreatedBy;
        partial void OnCreatedByChanging(string value);
        partial void OnCreatedByChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CreatedById
        {
            get
            {
                return _CreatedById;
            }
            set
            {
                if (_CreatedById != value)
                {
                    OnCreatedByIdChanging(value);
                    ReportPropertyChanging("CreatedById");
                    _CreatedById = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                    OnCreatedByIdChanged();
                }
            }
        }
        private long _CreatedById;
        partial void OnCreatedByIdChanging(long value);
        partial void OnCreatedByIdChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnDateCreatedChanging(value);
                    ReportPropertyChanging("DateCreated");
                    _DateCreated = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                    OnDateCreatedChanged();
                }
            }
        }
        private global::System.DateTime _DateCreated;
        partial void OnDateCreatedChanging(global::System.DateTime value);
        partial void OnDateCreatedChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    OnModifiedByChanging(value);
                    ReportPropertyChanging("ModifiedBy");
                    _ModifiedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                    OnModifiedByChanged();
                }
            }
        }
        private string _ModifiedBy;
        partial void OnModifiedByChanging(string value);
        partial void OnModifiedByChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ModifiedById
        {
            get
            {
                return _ModifiedById;
            }
            set
            {
                if (_ModifiedById != value)
                {
                    OnModifiedByIdChanging(value);
                    ReportPropertyChanging("ModifiedById");
                    _ModifiedById = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                    OnModifiedByIdChanged();
                }
            }
        }
        private global::System.Nullable<long> _ModifiedById;
        partial void OnModifiedByIdChanging(global::System.Nullable<long> value);
        partial void OnModifiedByIdChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _LastModified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                    OnLastModifiedChanged();
                }
            }
        }
        private global::System.DateTime _LastModified;
        partial void OnLastModifiedChanging(global::System.DateTime value);
        partial void OnLastModifiedChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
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
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        private bool _IsActive;
        partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                if (_Notes != value)
                {
                    OnNotesChanging(value);
                    ReportPropertyChanging("Notes");
                    _Notes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                    OnNotesChanged();
                }
            }
        }
        private string _Notes;
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BranchNote
        {
            get
            {
                return _BranchNote;
            }
            set
            {
                if (_BranchNote != value)
                {
                    OnBranchNoteChanging(value);
                    ReportPropertyChanging("BranchNote");
                    _BranchNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("BranchNote");
                    OnBranchNoteChanged();
                }
            }
        }
        private string _BranchNote;
        partial void OnBranchNoteChanging(string value);
        partial void OnBranchNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProprietaryStructureNote
        {
            get
            {
                return _ProprietaryStructureNote;
            }
            set
            {
                if (_ProprietaryStructureNote != value)
                {
                    OnProprietaryStructureNoteChanging(value);
                    ReportPropertyChanging("ProprietaryStructureNote");
                    _ProprietaryStructureNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ProprietaryStructureNote");
                    OnProprietaryStructureNoteChanged();
                }
            }
        }
        private string _ProprietaryStructureNote;
        partial void OnProprietaryStructureNoteChanging(string value);
        partial void OnProprietaryStructureNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagementNote
        {
            get
            {
                return _ManagementNote;
            }
            set
            {
                if (_ManagementNote != value)
                {
                    OnManagementNoteChanging(value);
                    ReportPropertyChanging("ManagementNote");
                    _ManagementNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ManagementNote");
                    OnManagementNoteChanged();
                }
            }
        }
        private string _ManagementNote;
        partial void OnManagementNoteChanging(string value);
        partial void OnManagementNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomersNote
        {
            get
            {
                return _CustomersNote;
            }
            set
            {
                if (_CustomersNote != value)
                {
                    OnCustomersNoteChanging(value);
                    ReportPropertyChanging("CustomersNote");
                    _CustomersNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CustomersNote");
                    OnCustomersNoteChanged();
                }
            }
        }
        private string _CustomersNote;
        partial void OnCustomersNoteChanging(string value);
        partial void OnCustomersNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SuppliersNote
        {
            get
            {
                return _SuppliersNote;
            }
            set
            {
                if (_SuppliersNote != value)
                {
                    OnSuppliersNoteChanging(value);
                    ReportPropertyChanging("SuppliersNote");
                    _SuppliersNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("SuppliersNote");
                    OnSuppliersNoteChanged();
                }
            }
        }
        private string _SuppliersNote;
        partial void OnSuppliersNoteChanging(string value);
        partial void OnSuppliersNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialInstitutionsNote
        {
            get
            {
                return _FinancialInstitutionsNote;
            }
            set
            {
                if (_FinancialInstitutionsNote != value)
                {
                    OnFinancialInstitutionsNoteChanging(value);
                    ReportPropertyChanging("FinancialInstitutionsNote");
                    _FinancialInstitutionsNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancialInstitutionsNote");
                    OnFinancialInstitutionsNoteChanged();
                }
            }
        }
        private string _FinancialInstitutionsNote;
        partial void OnFinancialInstitutionsNoteChanging(string value);
        partial void OnFinancialInstitutionsNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialSituationActNote
        {
            get
            {
                return _FinancialSituationActNote;
            }
            set
            {
                if (_FinancialSituationActNote != value)
                {
                    OnFinancialSituationActNoteChanging(value);
                    ReportPropertyChanging("FinancialSituationActNote");
                    _FinancialSituationActNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancialSituationActNote");
                    OnFinancialSituationActNoteChanged();
                }
            }
        }
        private string _FinancialSituationActNote;
        partial void OnFinancialSituationActNoteChanging(string value);
        partial void OnFinancialSituationActNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancialSituationFtrNote
        {
            get
            {
                return _FinancialSituationFtrNote;
            }
            set
            {
                if (_FinancialSituationFtrNote != value)
                {
                    OnFinancialSituationFtrNoteChanging(value);
                    ReportPropertyChanging("FinancialSituationFtrNote");
                    _FinancialSituationFtrNote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancialSituationFtrNote");
                    OnFinancialSituationFtrNoteChanged();
                }
            }
        }
        private string _FinancialSituationFtrNote;
        partial void OnFinancialSituationFtrNoteChanging(string value);
        partial void OnFinancialSituationFtrNoteChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> DocumentId
        {
            get
            {
                return _DocumentId;
            }
            set
            {
                if (_DocumentId != value)
                {
                    OnDocumentIdChanging(value);
                    ReportPropertyChanging("DocumentId");
                    _DocumentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DocumentId");
                    OnDocumentIdChanged();
                }
            }
        }
        private global::System.Nullable<long> _DocumentId;
        partial void OnDocumentIdChanging(global::System.Nullable<long> value);
        partial void OnDocumentIdChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionDescription
        {
            get
            {
                return _TransactionDescription;
            }
            set
            {
                if (_TransactionDescription != value)
                {
                    OnTransactionDescriptionChanging(value);
                    ReportPropertyChanging("TransactionDescription");
                    _TransactionDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TransactionDescription");
                    OnTransactionDescriptionChanged();
                }
            }
        }
        private string _TransactionDescription;
        partial void OnTransactionDescriptionChanging(string value);
        partial void OnTransactionDescriptionChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FsaEvalHistory
        {
            get
            {
                return _FsaEvalHistory;
            }
            set
            {
                if (_FsaEvalHistory != value)
                {
                    OnFsaEvalHistoryChanging(value);
                    ReportPropertyChanging("FsaEvalHistory");
                    _FsaEvalHistory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FsaEvalHistory");
                    OnFsaEvalHistoryChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _FsaEvalHistory;
        partial void OnFsaEvalHistoryChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnFsaEvalHistoryChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FsaEvalActual
        {
            get
            {
                return _FsaEvalActual;
            }
            set
            {
                if (_FsaEvalActual != value)
                {
                    OnFsaEvalActualChanging(value);
                    ReportPropertyChanging("FsaEvalActual");
                    _FsaEvalActual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FsaEvalActual");
                    OnFsaEvalActualChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _FsaEvalActual;
        partial void OnFsaEvalActualChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnFsaEvalActualChanged();

        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_RedFlag", "RedFlags")]
        public global::System.Data.Objects.DataClasses.EntityCollection<RedFlag> RedFlags
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RedFlag>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "RedFlags");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RedFlag>("NORSATIX.Isor.CreditAnalysis.DAL.Header_RedFlag", "RedFlags", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_Characteristic", "Characteristics")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Characteristic> Characteristics
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Characteristic>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Characteristics");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Characteristic>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Characteristics", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_Summary", "Summaries")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Summary> Summaries
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Summary>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Summaries");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Summary>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Summary", "Summaries", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_CutOff", "CutOffs")]
        public global::System.Data.Objects.DataClasses.EntityCollection<CutOff> CutOffs
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CutOff>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "CutOffs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CutOff>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "CutOffs", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_LongTermCashFlow", "LongTermCashFlows")]
        public global::System.Data.Objects.DataClasses.EntityCollection<LongTermCashFlow> LongTermCashFlows
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LongTermCashFlow>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "LongTermCashFlows");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LongTermCashFlow>("NORSATIX.Isor.CreditAnalysis.DAL.Header_LongTermCashFlow", "LongTermCashFlows", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_ShortTermCashFlow", "ShortTermCashFlows")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ShortTermCashFlow> ShortTermCashFlows
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShortTermCashFlow>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "ShortTermCashFlows");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShortTermCashFlow>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "ShortTermCashFlows", value);
                }
            }
        }
        #region "Calculated Properties"

        // Text for Header Characteristic Results
        private string characteristicResultText;
        public string CharacteristicResultText
        {
            get
            {
                if (characteristicResultText == null)
                    characteristicResultText = RegisterLogic.GetResultByCode(CharacteristicResultCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return characteristicResultText;
            }
        }
        // Text for Header CutOff Results
        private string cutOffResultText;
        public string CutOffResultText
        {
            get
            {
                if (cutOffResultText == null)
                    cutOffResultText = RegisterLogic.GetResultByCode(CutOffResultCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return cutOffResultText;
            }
        }

        // Text for Header RedFlags Results
        private string redFlagsResultText;
        public string RedFlagsResultText
        {
            get
            {
                if (redFlagsResultText == null)
                    redFlagsResultText = RegisterLogic.GetResultByCode(RedFlagsResultCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return redFlagsResultText;
            }
        }

        // Text for Header Summary Results
        private string summaryResultText;
        public string SummaryResultText
        {
            get
            {
                if (summaryResultText == null)
                    summaryResultText = RegisterLogic.GetResultByCode(SummaryResultCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return summaryResultText;
            }
        }

        // Text for Header Final Results
        private string finalResultText;
        public string FinalResultText
        {
            get
            {
                if (finalResultText == null)
                    finalResultText = RegisterLogic.GetResultByCode(FinalResultCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return finalResultText;
            }
        }

        public Characteristic Characteristic => Characteristics.FirstOrDefault();
        public RedFlag RedFlag => RedFlags.FirstOrDefault();
        public CutOff CutOff=> CutOffs.FirstOrDefault();
        public Summary Summary => Summaries.FirstOrDefault();

        #endregion
    }
}
