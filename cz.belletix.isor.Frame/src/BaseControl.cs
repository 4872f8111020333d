using cz.belletix.isor.Utils;

namespace cz.belletix.isor.Frame
{
    /// <summary>
    /// Texty portalu pro ovladaci prvky aplikaci.
    /// </summary>
    public static class BaseControl
    {
        public static string GetString(string key)
        {
            return Resource.GetString(key);
        }
    }
}
