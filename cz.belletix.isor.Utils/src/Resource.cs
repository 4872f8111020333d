using System.Resources;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Spolecne texty portalu (Resources/Strings.resx).
    /// </summary>
    public static class Resource
    {
        private static readonly ResourceManager manager =
            new ResourceManager("cz.belletix.isor.Utils.Resources.Strings", typeof(Resource).Assembly);

        /// <summary>
        /// Text podle klice; neznamy klic vrati klic.
        /// </summary>
        public static string GetString(string key)
        {
            return manager.GetString(key) ?? key;
        }
    }
}
