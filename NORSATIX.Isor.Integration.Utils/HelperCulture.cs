/*
 * Turns a culture name into a CultureInfo, checking it against a lazily built cache of all
 * cultures known to .NET. An unknown name or null falls back to a caller-supplied culture or the
 * current thread's UI culture.
 */
using System.Globalization;
using System.Linq;
using System.Threading;


namespace NORSATIX.Isor.Integration.Utils {

  public static class HelperCulture {
    static HelperCulture () {
      locker = new object();
    }

    public static CultureInfo DefaultCulture => Thread.CurrentThread.CurrentUICulture;

    private static volatile CultureInfo[] cultures;

    private static object locker;

    /// <summary>
    /// Double-checked locking: the volatile field lets readers skip the lock once the cache exists,
    /// and the second null check stops two threads both building it.
    /// </summary>
    private static CultureInfo[] Cultures {
      get {
        if( cultures == null ) {
          lock( locker ) {
            if( cultures == null )
              cultures = CreateCulturesCache();
          }
        }
        return cultures;
      }
    }

    private static CultureInfo[] CreateCulturesCache () => CultureInfo.GetCultures( CultureTypes.AllCultures );

    private static bool CultureStringIsValid ( string culture ) {
      bool result;
      lock( locker ) {
        // The name match is case-sensitive, so "cs-CZ" passes but "cs-cz" does not. An empty
        // string counts as valid, and new CultureInfo("") gives the invariant culture.
        result = !string.IsNullOrEmpty( culture ) ?
          Cultures.Any( ci => string.Compare( ci.Name, culture, System.StringComparison.InvariantCulture ) == 0 ) : //empty culture is valid
          !object.ReferenceEquals( culture, null ) && true; // null culture is NOT valid
      }
      return result;
    }

    public static CultureInfo GetCultureInfo ( string cultureString ) => GetCultureInfo( cultureString, null );

    public static CultureInfo GetCultureInfo ( string culture, CultureInfo defaultCultureInfo ) {
      // A null defaultCultureInfo means the calling thread's current UI culture is used.
      return CultureStringIsValid( culture ) ?
        new CultureInfo( culture ) :
        object.ReferenceEquals( defaultCultureInfo, null ) ? DefaultCulture : defaultCultureInfo;
    }

  }

}
