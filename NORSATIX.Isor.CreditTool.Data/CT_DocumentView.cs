/*
 * Holds one document's id, version, creation details, last authorization details and state code as
 * a mutable value type; each property only reads or writes its backing field, with no checks or
 * derived values.
 */
using System;

namespace NORSATIX.Isor.CreditTool.Data
{
    /// <summary>
    /// As a struct, an instance is copied on assignment and when passed by value, so changing a
    /// property on a copy leaves the original unchanged. default(CT_DocumentView) has zero ids,
    /// DateTime.MinValue for CreatedAt, and null strings and nullable values.
    /// </summary>
    public struct CT_DocumentView
    {
        System.Int64 _IDDOCUMENT;
        public System.Int64 IdDocument
        {
            get { return this._IDDOCUMENT; }
            set
            {
                this._IDDOCUMENT = value;
            }
        }

        Int32 _VERSION;
        /// <summary>
        /// Zvyšuje se o 1 při vytvoření nového stavu
        /// </summary>
        public System.Int32 Version
        {
            get { return this._VERSION; }
            set
            {
                this._VERSION = value;
            }
        }

        DateTime _CREATEDAT;
        public System.DateTime CreatedAt
        {
            get { return this._CREATEDAT; }
            set
            {
                this._CREATEDAT = value;
            }
        }

        /// <summary>
        /// The login name is stored apart from IdUserCreatedBy, and nothing here keeps the two in
        /// step.
        /// </summary>
        String _USERCREATEDBY;
        /// <summary>
        /// Přes tabulku RM_USER/LOGIN
        /// </summary>
        public System.String UserCreatedBy
        {
            get { return this._USERCREATEDBY; }
            set
            {
                this._USERCREATEDBY = value;
            }
        }

        Int64 _IDUSERCREATEDBY;
        public Int64 IdUserCreatedBy
        {
            get { return this._IDUSERCREATEDBY; }
            set
            {
                this._IDUSERCREATEDBY = value;
            }
        }

        /// <summary>
        /// Nullable, unlike CreatedAt, so a document can carry no authorization date; the setter
        /// accepts null.
        /// </summary>
        DateTime? _LASTLYAUTHDATE;
        /// <summary>
        /// Při vytvoření nového stavu se upraví
        /// </summary>
        public DateTime? LastlyAuthDate
        {
            get { return this._LASTLYAUTHDATE; }
            set
            {
                this._LASTLYAUTHDATE = value;
            }
        }

        String _USERLASTLYAUTHBY;
        /// <summary>
        /// Přes tabulku RM_USER/LOGIN
        /// </summary>
        public System.String UserLastlyAuthBy
        {
            get { return this._USERLASTLYAUTHBY; }
            set
            {
                this._USERLASTLYAUTHBY = value;
            }
        }

        /// <summary>
        /// Nullable, unlike IdUserCreatedBy, which falls back to 0 when never set.
        /// </summary>
        Int64? _LASTLYAUTHBY;
        /// <summary>
        /// Při vytvoření nového stavu se upraví
        /// </summary>
        public Int64? LastlyAuthBy
        {
            get { return this._LASTLYAUTHBY; }
            set
            {
                this._LASTLYAUTHBY = value;
            }
        }

        /// <summary>
        /// Stored as given; no check against known state codes happens here.
        /// </summary>
        string _STATECODE;
        public System.String StateCode
        {
            get { return this._STATECODE; }
            set
            {
                this._STATECODE = value;
            }
        }
    }
}
