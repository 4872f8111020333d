using System;
using System.Net;
using iTextSharp.text;

namespace NORSATIX.Isor.Common.Pdf
{
    /// <summary>
    /// Loads a picture for the PDF from its address with the caller's credentials, so that pictures
    /// of the portal itself (behind its sign-in) load too.
    /// </summary>
    public static class ImageHack
    {
        public static Image GetInstance(Uri uri)
        {
            using (WebClient client = new WebClient())
            {
                client.UseDefaultCredentials = true;
                return Image.GetInstance(client.DownloadData(uri));
            }
        }
    }
}
