/*
 * Carries one folder row for display: folder id, code, name, current state with its start date,
 * author, timestamps and the linked partner with its status flags. It is a mutable value type
 * whose properties only pass values to and from their backing fields.
 */
using System;

namespace NORSATIX.Isor.CreditTool.Data
{
    /// <summary>
    /// As a struct, it is copied on assignment and when passed by value, so edits to a copy do not
    /// reach the original. In default(CT_FolderView) the strings are null, the ids are 0, the flags
    /// are false and the dates are DateTime.MinValue.
    /// </summary>
    public struct CT_FolderView
    {
        System.Int64 _IDFOLDER;
        public System.Int64 IdFolder
        {
            get { return this._IDFOLDER; }
            set
            {
                this._IDFOLDER = value;
            }
        }

        String _CODE;
        public System.String Code
        {
            get { return this._CODE; }
            set
            {
                this._CODE = value;
            }
        }

        String _NAME;
        public System.String Name
        {
            get { return this._NAME; }
            set
            {
                this._NAME = value;
            }
        }

        /// <summary>
        /// StateCode and StateName are separate strings, and setting one does not update the other.
        /// </summary>
        String _STATECODE;
        public System.String StateCode
        {
            get { return this._STATECODE; }
            set
            {
                this._STATECODE = value;
            }
        }

        String _STATENAME;
        public System.String StateName
        {
            get { return this._STATENAME; }
            set
            {
                this._STATENAME = value;
            }
        }

        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        System.DateTime _STATEFROM;
        public System.DateTime StateFrom
        {
            get { return this._STATEFROM; }
            set
            {
                this._STATEFROM = value;
            }
        }

        /// <summary>
        /// ESS is kept as a plain string with no format check.
        /// </summary>
        String _ESS;
        public System.String ESS
        {
            get { return this._ESS; }
            set
            {
                this._ESS = value;
            }
        }

        String _AUTHOR;
        /// <summary>
        /// Login autora úvěru
        /// </summary>
        public System.String Author
        {
            get { return this._AUTHOR; }
            set
            {
                this._AUTHOR = value;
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
        /// Nullable, unlike CreatedAt, so a folder can have no edit time; the setter accepts null.
        /// </summary>
        DateTime? _EDITEDAT;
        public System.DateTime? EditedAt
        {
            get { return this._EDITEDAT; }
            set
            {
                this._EDITEDAT = value;
            }
        }

        /// <summary>
        /// The numeric partner id sits beside the Partner text, and nothing here links the two.
        /// </summary>
        System.Int64 _IDPARTNER;
        /// <summary>
        /// Čislo klienta (RM_PARTNER)
        /// </summary>
        public System.Int64 IdPartner
        {
            get { return this._IDPARTNER; }
            set
            {
                this._IDPARTNER = value;
            }
        }

        String _PARTNER;
        /// <summary>
        /// Číslo klienta - název
        /// </summary>
        public System.String Partner
        {
            get { return this._PARTNER; }
            set
            {
                this._PARTNER = value;
            }
        }

        /// <summary>
        /// Defaults to false; the value is only stored here and never computed.
        /// </summary>
        Boolean _ISPARTNEROBSOLETE;
        public System.Boolean IsPartnerObsolete
        {
            get { return this._ISPARTNEROBSOLETE; }
            set
            {
                this._ISPARTNEROBSOLETE = value;
            }
        }

        /// <summary>
        /// The struct only holds whatever value a caller assigns; no yes/no logic runs here.
        /// </summary>
        Boolean _HASPARTNERSUCCESOR;
        /// <summary>
        /// Compute yes|no|* Pokud existuje nějaký stav budoucímu klientovy
        /// </summary>
        public System.Boolean HasPartnerSuccesor
        {
            get { return this._HASPARTNERSUCCESOR; }
            set
            {
                this._HASPARTNERSUCCESOR = value;
            }
        }
    }
}
