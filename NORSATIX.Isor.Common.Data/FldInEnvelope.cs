/*
 * Holds one folder row for display, with folder, author, state, owner and partner data. It is
 * filled either from individual values or from a DataRow with matching column names. Selected is
 * set by neither constructor and starts false.
 */
using System;
using System.Data;

namespace NORSATIX.Isor.Common.Data
{
    public class FldInEnvelope
    {
        public bool Selected { get; set; }
        public long IDFOLDER { get; set; }
        public string NAME { get; set; }
        public string CODE { get; set; }
        public DateTime CREATEDAT { get; set; }
        public long IDAUTHOR { get; set; }
        public string AUTHOR { get; set; }
        public string STATECODE { get; set; }
        public string STATENAME { get; set; }
        public long IDOWNER { get; set; }
        public string OWNERNAME { get; set; }
        public long IDPARTNER { get; set; }
        public string PARTNER { get; set; }
        public bool HASPARTNERSUCCESOR { get; set; }
        public bool ISPARTNEROBSOLETE { get; set; }

        public FldInEnvelope(long aIdFolder, string aName, string aCode, DateTime aCreateDat, long aIdAuthor, string aAuthorName, string aStateCode, string aStateName, long aIdOwner, string aOwnerName,
            long aIdPartner, string aPartner, bool aHasPartnerSuccesor, bool aIsPartnerObsolete)
        {
            this.IDFOLDER = aIdFolder;
            this.NAME = aName;
            this.CODE = aCode;
            this.CREATEDAT = aCreateDat;
            this.IDAUTHOR = aIdAuthor;
            this.AUTHOR = aAuthorName;
            this.STATECODE = aStateCode;
            this.STATENAME = aStateName;
            this.IDOWNER = aIdOwner;
            this.OWNERNAME = aOwnerName;
            this.IDPARTNER = aIdPartner;
            this.PARTNER = aPartner;
            this.HASPARTNERSUCCESOR = aHasPartnerSuccesor;
            this.ISPARTNEROBSOLETE = aIsPartnerObsolete;
        }

        public FldInEnvelope(DataRow dr)
        {
            // Numeric and date columns go through Convert, so DBNull there throws
            // InvalidCastException. Text columns use ToString, which turns DBNull into an empty
            // string. Every listed column must exist in the row.
            this.IDFOLDER = Convert.ToInt64(dr["IDFOLDER"]);
            this.NAME = dr["NAME"].ToString();
            this.CODE = dr["CODE"].ToString();
            this.CREATEDAT = Convert.ToDateTime(dr["CREATEDAT"]);
            this.IDAUTHOR = Convert.ToInt64(dr["IDAUTHOR"]);
            this.AUTHOR = dr["AUTHOR"].ToString();
            this.STATECODE = dr["STATECODE"].ToString();
            this.STATENAME = dr["STATENAME"].ToString();
            this.IDOWNER = Convert.ToInt64(dr["IDOWNER"]);
            this.OWNERNAME = dr["OWNERNAME"].ToString();
            this.IDPARTNER = Convert.ToInt64(dr["IDPARTNER"]);
            this.PARTNER = dr["PARTNER"].ToString();
            // The flags are true only for the exact text "Y", case-sensitive; "y", "N" or an empty
            // value give false.
            this.HASPARTNERSUCCESOR = dr["HASPARTNERSUCCESOR"].ToString().Equals("Y");
            this.ISPARTNEROBSOLETE = dr["ISPARTNEROBSOLETE"].ToString().Equals("Y");
        }
    }
}
