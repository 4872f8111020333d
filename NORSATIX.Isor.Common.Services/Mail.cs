/*
 * Queues e-mails by writing them to database tables instead of sending them directly. Every
 * SendEmail overload ends in the string-array version with the out idMail. That version inserts
 * one MAIL_MAIL row and one MAIL_MAILTO row per address inside a transaction. Overloads taking
 * user ids first turn them into addresses through a dictionary of all users, which is cached in
 * HttpRuntime.Cache for 30 minutes and reloaded once when an id is missing. Errors are logged and
 * handed back through the out exception with a false result, never thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Caching;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Services
{
    public class Mail
    {
        private const string UserEmailsKey = "ISOR.Common.UserMails";
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase
           .GetCurrentMethod()
           .DeclaringType);
        
        protected static string Version
        {
            get { return (ConfigurationManager.AppSettings["ISOR_Version"] ?? string.Empty); }
        }
        /// <summary>
        /// True only when the Vyvoj setting exists and parses as a boolean true; a missing value or
        /// text such as "yes" gives false.
        /// </summary>
        protected static bool IsDebug
        {
            get
            {
                bool debugFlag;
                return ConfigurationManager.AppSettings["Vyvoj"] != null &&
                   bool.TryParse(ConfigurationManager.AppSettings["Vyvoj"], out debugFlag) && debugFlag;
            }
        }

        public static bool SendEmail(cz.belletix.db.DBLib db, string subject, string message, long idUserMailTo, out Exception exception)
        {
            return SendEmail(db, subject, message, new[] { idUserMailTo }, out exception);
        }

        /// <summary>
        /// Each id is resolved on its own, so one id without an address is logged and skipped while
        /// the others still receive the mail, and repeated addresses are kept once. An empty id
        /// array returns false with a null exception. If at least one address is found, the final
        /// call resets exception to null, so a lookup error reaches the caller only when no address
        /// was found at all.
        /// </summary>
        public static bool SendEmail(cz.belletix.db.DBLib db, string subject, string message, long[] idUserMailTo, out Exception exception)
        {
            exception = null;

            var mailTo = new List<string>();
            for (var i = 0; i < idUserMailTo.Length; i++)
            {
                try
                {
                    var m = GetUserMail(db, idUserMailTo[i]);

                    if (!mailTo.Contains(m))
                        mailTo.Add(m);
                }
                catch (Exception e)
                {
                    log.ErrorFormat("SendEmail exception (to: {0}, subject: {1}, message: {2}). {3}", idUserMailTo[i],
                       subject, message, e.Message);
                    exception = e;
                }
            }

            // pokud se NENAJDE ANI JEDNA platna e-mailova adresa, vraci negaci vysledku, jinak se pokracuje s odeslanymi adresami/adresati
            return mailTo.Count != 0 && SendEmail(db, subject, message, mailTo.ToArray(), out exception);
        }

        public static bool SendEmail(cz.belletix.db.DBLib db, string subject, string message, string mailTo,
           out Exception exception)
        {
            return SendEmail(db, subject, message, new[] { mailTo }, out exception);
        }

        public static bool SendEmail(cz.belletix.db.DBLib db, string subject, string message, string[] mailTo,
           out Exception exception)
        {
            long? idmail;
            return SendEmail(db, subject, message, mailTo, out exception, out idmail);
        }

        public static bool SendEmail(cz.belletix.db.DBLib db, string subject, string message, string[] mailTo,
           out Exception exception, out long? idMail)
        {
            exception = null;
            idMail = null;

            // The flag returned here gates the commit and rollback below, so both run only when it
            // is true.
            var isTransaction = db.BeginTransaction();

            try
            {
                log.DebugFormat("Sending e-mail (to: {0}, subject: {1}, message: {2})", string.Join(",", mailTo),
                   subject, message);

                // Both the header row and the recipient rows are written in this one call, so a
                // failure on any recipient rolls back the whole mail when the transaction was
                // begun here.
                idMail = SaveMail(db, subject, message, mailTo);

                if (isTransaction) db.CommitTransaction();
                log.DebugFormat("E-mail sent with ID: {0}", idMail);
                
                return true;
            }
            catch (Exception ex)
            {
                if (isTransaction) db.RollbackTransaction();

                exception = ex;
                log.Error(ex);
                return false;
            }
        }

        // ziskani emailu uzivatele
        private static Dictionary<long, string> GetUserMails(cz.belletix.db.DBLib db)
        {
            Dictionary<long, string> userEmails = null;
            // prvni nactu z cache
            var tmp = HttpRuntime.Cache.Get(UserEmailsKey);

            // pokud je zaznam prazdny - nenalezen, musim precist zvoleneho uzivatele
            if (tmp == null)
            {
                DataTable dtUserMailList = new DataTable();
                db.FillDataTable(dtUserMailList, "SELECT IDUSER, EMAIL FROM RM_USER", null);

                // Rows with a null IDUSER are dropped; a null EMAIL becomes an empty string
                // through ToString, and a repeated IDUSER makes ToDictionary throw.
                userEmails = dtUserMailList.Rows.Cast<DataRow>().Where(dr => dr["IDUSER"] != null && dr["IDUSER"] != DBNull.Value).ToDictionary(dr => Convert.ToInt64(dr["IDUSER"]), dr => dr["EMAIL"].ToString());
                // pridam do cache
                HttpRuntime.Cache.Add(UserEmailsKey, userEmails, null, DateTime.Now.AddMinutes(30),  // ulozit na zadanou dobu 
                   Cache.NoSlidingExpiration,                                                      // no timeout
                   CacheItemPriority.High, null);
            }
            else userEmails = (Dictionary<long, string>)tmp;

            return userEmails;
        }

        private static string GetUserMail(cz.belletix.db.DBLib db, long idUser)
        {
            var userEmails = GetUserMails(db);

            // pokud nemame uzivatele zavolame znova load, ale jen jednou a pokud jej neni zase v seznamu tak vyhodime chybu
            if (!userEmails.ContainsKey(idUser))
            {
                // Removing the entry forces the next call to query the table again, so a user
                // added after the cache was filled is still found.
                HttpRuntime.Cache.Remove(UserEmailsKey);
                userEmails = GetUserMails(db);
            }

            // An id still missing after the reload makes this indexer throw a KeyNotFoundException
            // instead of reaching the name lookup below.
            if (!string.IsNullOrEmpty(userEmails[idUser]))
                return userEmails[idUser];

            // pokud jsne este tady tak patrne uzivatel nema mail vypln, zjistime jeho jmeno a vyhodime chybu
            var param = new ParameterCollection(db);
            param.AddLong("IDUSER", idUser);

            string name = db.GetResult("SELECT FIRSTNAME || ' ' || SURNAME FROM RM_USER WHERE IDUSER = @IDUSER", param);

            throw new Exception(string.Format("User {0} has no e-mail address", name));
        }

        // ulozeni mailu do databaze
        private static long SaveMail(DBLib db, string subject, string message, string[] mailTo)
        {
            var sql = "SELECT MAIL_MAIL_SEQ.NEXTVAL FROM DUAL";
            // The id is taken from the sequence first so that the same value can go into the
            // header row and into every recipient row.
            var id = db.GetLongResult(sql);

            // jsem-li ve vyvojovem prostiredi, pak si ke kazde odesilane zprave pridam jeji ISOR verzi, o kterou jsem ji odeslal
            if (IsDebug)
                subject = Version + " - " + subject;
            
            // The mail starts with a send-attempt count of zero and SYSDATE as its creation time.
            sql = "INSERT INTO MAIL_MAIL (ID_MAIL, MAIL_SUBJECT, MAIL_MESSAGE, CREATEDAT, SENDATTEMPT_CNT) VALUES (@ID, @SUBJ, @MSG, SYSDATE, 0)";

            var param = new ParameterCollection(db);
            param.AddLong("ID", id);
            param.AddString("SUBJ", subject);
            param.AddString("MSG", message);
            db.ExecuteNonQuery(sql, param);

            // to
            sql = "INSERT INTO MAIL_MAILTO (ID_MAILTO, ID_MAIL, MAILTO) VALUES (MAIL_MAILTO_SEQ.nextval, @ID, @MAILTO)";
            foreach (var m in mailTo)
            {
                param = new ParameterCollection(db);
                param.AddLong("ID", id);
                param.AddString("MAILTO", m);
                db.ExecuteNonQuery(sql, param);
            }

            // The sequence value is returned as a long so the caller gets the id of the stored
            // mail.
            return Convert.ToInt64(id.ToString());

        }
    }
}
