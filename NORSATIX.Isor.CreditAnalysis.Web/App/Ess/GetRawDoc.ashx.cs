/*
 * Sends an attachment as a download: the file name comes from its RM_ATTACHMENT row, and the
 * content from a file named by the attachment id inside the attachment storage folder.
 */
using System;
using System.IO;
using System.Web;
using cz.belletix.db;
using cz.belletix.isor.Frame;
using isrUtil = cz.belletix.ISRCorporateWeb.isrUtil;


namespace NORSATIX.Isor.CreditAnalysis.Web.App.Ess
{
    /// <summary>
    /// ?IdAttachment= : soubor prilohy (RM_ATTACHMENT) z uloziste priloh, kam ho ulozil isrUSDoc.Save, pod jeho jmenem.
    /// </summary>
    public class GetRawDoc : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            long idAttachment = Convert.ToInt64(context.Request.QueryString["IdAttachment"]);

            DBLib db = Db.GetConnectionDB();
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID", idAttachment);
            string fileName = db.GetResult("SELECT ORIGINALFILENAME FROM RM_ATTACHMENT WHERE IDATTACHMENT = @ID", pc);

            string storagePath = string.Empty;
            // The configured storage path is mapped to a physical path only when the lookup
            // succeeds; otherwise it stays empty and the bare id, such as "1234", is what
            // WriteFile gets.
            if (isrUtil.GetUSDocStoragePath(ref storagePath))
                storagePath = context.Server.MapPath(storagePath);

            context.Response.AddHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlPathEncode(fileName));
            context.Response.ContentType = "application/octet-stream";
            context.Response.WriteFile(Path.Combine(storagePath, idAttachment.ToString()));
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
