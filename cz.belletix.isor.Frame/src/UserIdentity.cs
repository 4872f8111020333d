using System;
using System.Data;
using System.Web;
using cz.belletix.db;

namespace cz.belletix.isor.Frame
{
    /// <summary>
    /// Prihlaseny uzivatel portalu (radek RM_USER podle prihlasovaciho jmena), drzeny v session.
    /// </summary>
    [Serializable]
    public class UserIdentity : NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity
    {
        private const string SessionKey = "Frame.UserIdentity";

        public int IdUser { get; set; }
        /// <summary>Prihlasovaci jmeno bez domeny.</summary>
        public string ShortName { get; set; }
        /// <summary>Prihlasovaci jmeno, jak je v RM_USER.AUTHNAME.</summary>
        public string AuthName { get; set; }
        /// <summary>Prijmeni a jmeno (tak je cte TrezorItem.Continue a vraci UserDb.GetUserName).</summary>
        public string Name { get; set; }
        /// <summary>Jmeno a prijmeni (zahlavi portalu).</summary>
        public string DisplayName { get; set; }
        /// <summary>Kod jazyka uzivatele (RM_LANGUAGE.MSLANGCODE), napr. "cs-CZ".</summary>
        public string LangCode { get; set; }
        public int IdAdminUser { get; set; }

        /// <summary>
        /// Uzivatel aktualniho pozadavku. Neznamy uzivatel portalu vyhodi UnauthorizedAccessException.
        /// </summary>
        public static UserIdentity Current
        {
            get
            {
                HttpContext context = HttpContext.Current;
                string authName = Authentication.GetCurrentUserCutAuthName();
                UserIdentity user = null;
                if (context != null)
                    user = (context.Session != null ? context.Session[SessionKey] : context.Items[SessionKey]) as UserIdentity;
                if (user == null || !string.Equals(user.ShortName, authName, StringComparison.OrdinalIgnoreCase))
                {
                    user = Load(Db.GetConnectionDB(), authName);
                    if (user == null)
                        throw new UnauthorizedAccessException(string.Format(BaseControl.GetString("ErrorMsg_UnknownUser"), authName));
                    if (context != null)
                    {
                        if (context.Session != null)
                            context.Session[SessionKey] = user;
                        else
                            context.Items[SessionKey] = user;
                    }
                }
                return user;
            }
        }

        /// <summary>
        /// Nacte uzivatele podle prihlasovaciho jmena (bez ohledu na velikost pismen); nenalezeny vrati null.
        /// </summary>
        public static UserIdentity Load(DBLib db, string authName)
        {
            if (string.IsNullOrEmpty(authName))
                return null;
            ParameterCollection pa = new ParameterCollection(db);
            pa.AddString("aAuthName", authName);
            DataTable dt = db.GetDataTable(@"SELECT U.IdUser, U.AuthName, U.FirstName, U.Surname, L.MsLangCode
                FROM RM_User U LEFT JOIN RM_Language L ON U.IdLanguage = L.IdLanguage
                WHERE UPPER(U.AuthName) = UPPER(@aAuthName)", pa);
            if (dt.Rows.Count != 1)
                return null;
            DataRow dr = dt.Rows[0];
            UserIdentity user = new UserIdentity();
            user.IdUser = Convert.ToInt32(dr["IdUser"]);
            user.AuthName = dr["AuthName"].ToString();
            user.ShortName = authName;
            user.Name = (dr["Surname"].ToString() + " " + dr["FirstName"].ToString()).Trim();
            user.DisplayName = (dr["FirstName"].ToString() + " " + dr["Surname"].ToString()).Trim();
            user.LangCode = dr["MsLangCode"].ToString();
            return user;
        }

        /// <summary>
        /// Jazyk portalu uzivatele: "EN" pro anglictinu, jinak "CZ".
        /// </summary>
        public string CodeLanguage
        {
            get { return LangCode != null && LangCode.StartsWith("en", StringComparison.OrdinalIgnoreCase) ? "EN" : "CZ"; }
        }
    }
}
