/*
 * Serves a chart as a PNG image over HTTP. It reads IdFolder and Type from the query string and
 * asks Charts.GenerateChart for the image. The image is encoded as PNG into a memory buffer and
 * the bytes are written as the response body. AnswerInfo pairs an answer value and a comment flag
 * with a drawing point.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;

namespace NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis
{
    public class Chart : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
           

            context.Response.ContentType = "image/png";
            // Convert returns 0 when the parameter is absent and throws FormatException on
            // non-numeric text.
            long idFolder = Convert.ToInt64(context.Request.QueryString["IdFolder"]);
            int type = Convert.ToInt32(context.Request.QueryString["Type"]);
            
            Image i = Charts.GenerateChart(idFolder, type);
            using (MemoryStream ms = new MemoryStream())
            {

                i.Save(ms, System.Drawing.Imaging.ImageFormat.Png);                
                context.Response.BinaryWrite(ms.ToArray());
                // End stops further processing of the request once the bytes are written.
                context.Response.End();
            }
        }              

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        // code of template questionnaires	 
        public string[] QN_TYPES = { "CABranch", "CAProprietaryStructure", "CAManagement",
                "CACustomers", "CASuppliers", "CAFinInstitutions", "CAFinSituationActual",
                "CAFinSituationFuture"};
    }


    internal class AnswerInfo
    {
        public int Value;
        public bool HasComment;
        public Point Point;
    }
}
