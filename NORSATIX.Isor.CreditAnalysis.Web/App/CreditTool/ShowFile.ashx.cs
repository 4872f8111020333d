/*
 * Streams a stored file, looked up by the IdFile query value, to the browser as a download under
 * its stored name and content type.
 */
using System;
using System.Web;
using NORSATIX.Isor.Common.Services;


namespace NORSATIX.Isor.CreditAnalysis.Web.App.CreditTool
{
    /// <summary>
    /// ?IdFile= : soubor z FileStore (zadost CreditToolu) pod jeho jmenem.
    /// </summary>
    public class ShowFile : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            int idFile = Convert.ToInt32(context.Request.QueryString["IdFile"]);
            string fileName, contentType, errorMsg;
            int contentLength;
            byte[] file;

            // A failed lookup becomes a 404 carrying the store's error message; a missing IdFile
            // converts to 0 and is looked up like any other id.
            if (!FileStore.GetFile(idFile, out fileName, out contentLength, out contentType, out file, out errorMsg))
                throw new HttpException(404, errorMsg);

            context.Response.AddHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlPathEncode(fileName));
            context.Response.ContentType = contentType;
            context.Response.BinaryWrite(file);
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
