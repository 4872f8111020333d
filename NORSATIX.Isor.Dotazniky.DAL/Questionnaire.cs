/*
 * Holds one filled questionnaire of a document, linked to its template by id; QuestionnaireControl
 * shows Questions ordered by template index and writes Note and answers back before saving.
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Dotazniky.DAL
{
    /// <summary>
    /// Vyplneny dotaznik dokumentu (DQ_QUESTIONNAIRE) s otazkami.
    /// </summary>
    public class Questionnaire
    {
        public long Idquestionnaire { get; set; }
        public long Idtemplatequestionnaire { get; set; }
        public long Iddocument { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
        public string Valuationdescription { get; set; }
        public List<Question> Questions { get; set; }
    }
}
