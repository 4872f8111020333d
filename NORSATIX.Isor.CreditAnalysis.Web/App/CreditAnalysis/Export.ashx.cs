/*
 * Streams a Word document for a folder as a download. It reads IdFolder and qn from the query
 * string and builds the DOCX bytes with ExportDocx.GenerateDOCX. The bytes are sent as an
 * attachment named Export.docx.
 */
using System;
using System.Web;


namespace NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis
{
    public class Export : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            long idFolder = Convert.ToInt64(context.Request.QueryString["IdFolder"]);
            string lang = context.Request.QueryString["lang"];
            string qn = context.Request.QueryString["qn"];
            string type = "FULL";




            byte[] docx = null;


            // type is set to FULL just above, so the FULL branch is the one taken.
            switch (type)
            {

                case "FULL":
                    docx = NORSATIX.Isor.CreditAnalysis.Web.Export.ExportDocx.GenerateDOCX(idFolder, qn);
                    break;


            }

            context.Response.AddHeader("Content-Disposition", "attachment;filename=Export.docx");
            context.Response.ContentType = "application/ms-word";
            context.Response.BinaryWrite(docx);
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
