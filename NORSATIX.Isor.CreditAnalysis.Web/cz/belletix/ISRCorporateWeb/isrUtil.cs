using System.Configuration;

namespace cz.belletix.ISRCorporateWeb
{
    public static class isrUtil
    {
        /// <summary>
        /// Uloziste priloh z web.config (USDocStoragePath); true znamena virtualni cestu (~/...).
        /// </summary>
        public static bool GetUSDocStoragePath(ref string path)
        {
            path = ConfigurationManager.AppSettings["USDocStoragePath"];
            return path != null && path.StartsWith("~");
        }
    }
}
