/*
 * Plain value structs with public fields hold one checklist's summary and one condition type with
 * the id and code of its default result list.
 */
using cz.belletix.db;

namespace NORSATIX.Isor.Checklist.BL
{
    public struct ChecklistInfo
    {
        public long IdChecklist;
        public string Code;
        public string State;
        public string Partner;
        public string FolderMS;
        public string Limit;
        public string Author;
        /// <summary>
        /// Dates and times are held as text, not as DateTime values.
        /// </summary>
        public string CreatedAt;
        public string LastlyEdited;
        public string LastlyEditedAt;
    }

    public struct ConditionType
    {
        public long IdConditionType;
        public string Code;
        public string Name;
        public long IdDefaultResults;
        public string DefaultResultsCode;
    }
}
