using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System;

namespace NORSATIX.Isor.Integration.Utils {
  public static class HelperCommon
  {
    #region Konstanty

    public const string LogFile = "ISOR_TIF_LogFile";

    private static readonly string cNormalizeSearchPattern;
    private static readonly string cNormalizeSearchReplacement;
    private static Regex re;

    static HelperCommon() {
      // One or more asterisks collapse into a single "%", e.g. "ab**c*" becomes "ab%c%".
      cNormalizeSearchPattern = "\\*+";
      cNormalizeSearchReplacement = "%";
      re = new Regex(cNormalizeSearchPattern);
    }


    #endregion

    #region Pomocné konverze a srovnávání

    public static int PorovnejStringy( string s1, string s2 ) {
      return string.Compare( s1, s2, StringComparison.InvariantCulture );
    }

    public static int PorovnejDateTimeNullable( DateTime? d1, DateTime? d2 ) {
      // A value sorts before null, so nulls end up last in ascending order; two nulls are equal.
      if( d1.HasValue )
        return d2.HasValue ? DateTime.Compare( d1.Value, d2.Value ) : -1;
      else
        return d2.HasValue ? 1 : 0;
    }

    public static int PorovnejDecimalNullable( decimal? d1, decimal? d2 ) {
      // Same ordering as the DateTime version: a value comes before null, and two nulls are equal.
      if( d1.HasValue )
        return d2.HasValue ? decimal.Compare( d1.Value, d2.Value ) : -1;
      else
        return d2.HasValue ? 1 : 0;
    }


    public static bool IntToBool( int i ) {
      return i != 0 ? true : false;
    }

    public static bool? NullableIntToNullableBool( int? i ) {
      return i != null ? i != 0 ? true : false : (bool?) null;
    }


    public static int BoolToInt( bool b ) {
      return b ? 1 : 0;
    }

    public static int? NullableBoolToNullableInt( bool? b ) {
      return b != null ? b.Value ? 1 : 0 : (int?) null;
    }

    #endregion


    public static string GetExceptionMessages( Exception ex ) {
      return GetExceptionMessages( ex, 0 );
    }

    private static string GetLevelSpaces( int level ) {
      string result = string.Empty;
      while( level-- > 0 )
        result += " ";
      return result;
    }

    public static string GetExceptionMessages( Exception ex, int level ) {
      // Each level starts on a new line with one space per depth before the dash, e.g. level 2
      // gives "\n  - ".
      string result = string.Format( "{0}{1}{2} ", "\n", GetLevelSpaces( level ), "-" );

      var mes = ex.Message;
      if( !string.IsNullOrEmpty( mes ) )
        result += mes;

      // Recurses once per inner exception, so depth equals the length of the chain.
      if( !object.ReferenceEquals( ex.InnerException, null ) )
        result += GetExceptionMessages( ex.InnerException, level + 1 );

      return result;
    }

    /// <summary>
    /// For Exceptions -> get list of messages of inner Exceptions
    /// The messages are separate by newline string. The first message is primary Exception.
    /// If the source Exeption includes newline inside the message that newline is ommited and messages joins togheter.
    /// In this case use <see cref="GetExceptionMessageTreeValues(Exception, string, string, string, string)"/> method with newline action (see parameter newlinestr)
    /// </summary>
    /// <param name="ex">Source Exception</param>
    /// <returns></returns>
    public static string GetExceptionMessageTreeValues( Exception ex ) {
      return GetExceptionMessageTreeValues( ex, null, null, null, null );
    }

    /// <summary>
    /// For Exceptions -> get list of messages of inner Exceptions
    /// The messages are separate by newline string. The first message is primary Exception.
    /// If the source Exeption includes newline inside the message that newline is ommited and messages joins togheter
    /// </summary>
    /// <param name="ex">Source Exception</param>
    /// <param name="newlinestr">The custom value for splitting messages. Default value is:
    ///   <see cref="Environment.NewLine"/>
    /// </param>
    /// <param name="indprefix">Prefix before message tree. Default value is: '\'</param>
    /// <param name="indentstr">Intendation string in message tree. Default value is: '--'</param>
    /// <param name="indpostfix">Intendation string postfix before message. Default value is: ' '</param>
    /// <returns></returns>
    public static string GetExceptionMessageTreeValues( Exception ex,
                                                        string newlinestr,
                                                        string indprefix,
                                                        string indentstr,
                                                        string indpostfix ) {
      var result = new StringBuilder();
      indentstr = object.ReferenceEquals( indentstr, null ) ? "--" : indentstr;
      indprefix = object.ReferenceEquals( indprefix, null ) ? @"\" : indprefix;
      indpostfix = object.ReferenceEquals( indpostfix, null ) ? " " : indpostfix;
      newlinestr = object.ReferenceEquals( newlinestr, null ) ? Environment.NewLine : newlinestr;
      var indent = "";
      var counter = 1;
      string DEFAULTNULLMESSAGE = "Exception Message is empty";
      var first = true;
      while( ex != null ) {
        if( first ) {
          // The first line skips indpostfix so the root message sits right after the prefix;
          // counter is zero-padded, e.g. 1 gives "01", 12 gives "12".
          result.AppendFormat( "{0}{1:00}{2}{3}{4}", newlinestr, counter++, indprefix, indent, ex.Message );
          first = false;
        } else
          result.AppendFormat( "{0}{1:00}{2}{3}{4}{5}", newlinestr, counter++, indprefix, indent, indpostfix, ex.Message );
        // Indent grows by one indentstr per level, so the third exception gets "----" with the
        // default.
        indent += indentstr;
        ex = ex.InnerException;
      }
      // The builder always starts with newlinestr, so cutting its length drops the leading
      // separator; an empty builder means ex was null and the fixed message is returned instead.
      return result.Length > 0 ? result.ToString().Substring( newlinestr.Length ) : DEFAULTNULLMESSAGE;
    }

    #region TestObjectOK metody

    public static bool TestObjectOK<T>( T obj, string objectName, bool errNullOnly, ref string mess ) {
      var ok = true;

      // A message that is already set is kept, so the first error reported wins.
      if( object.ReferenceEquals( obj, null ) ) {
        if( string.IsNullOrEmpty( mess ) )
          mess = string.Format( "Nedefinovaný objekt ({0}) typu ({1})", objectName, typeof(T).FullName );
        ok = false;
      } else
      if( !errNullOnly && typeof(T) == typeof(string) && ((obj as string).Length == 0) ) {
        mess = string.Format( "Prázdný řetězec ({0})", objectName );
        ok = false;
      }
      return ok;
    }

    public static bool TestObjectOK<T>( T obj, string objectName, ref string mess ) {
      return TestObjectOK( obj, objectName, true, ref mess );
    }

    /// <summary>
    /// Protože String není z hlediska dotazu na null správná kolekce 
    /// Ovšem každá kolekce je enumerabilní pomocí System.Collections.Generic.IEnumerable
    /// </summary>
    /// <typeparam name="T">Template argument on method call</typeparam>
    /// <param name="coll"></param>
    /// <param name="collectionName">Jmeno kolekce v definici</param>
    /// <param name="mess">Error message</param>
    /// <returns></returns>
    public static bool TestCollectionOK<T>( IEnumerable<T> coll, string collectionName, ref string mess ) {
      return TestCollectionOK<T>( coll, collectionName, false, ref mess );
    }

    /// <summary>
    /// </summary>
    /// <typeparam name="T">Generic type</typeparam>
    /// <param name="coll">Template collection</param>
    /// <param name="collectionName">Jmeno kolekce v definici</param>
    /// <param name="errorOnNullOnly">true -> kolekce, nullcheck, false na null a count != 0</param>
    /// <param name="mess">Reference na jednoduchý string, do nj se appenduje jakákoliv found error message</param>
    /// <returns>true, objekt je TestBaseOK</returns>
    public static bool TestCollectionOK<T>( IEnumerable<T> coll, string collectionName, bool errorOnNullOnly, ref string mess ) {
      var message = string.Empty;
      var isOK = true;
      if( object.ReferenceEquals( coll, null ) ) {
        message = string.Format( "Nedefinovaná kolekce '{0}' typů ({1})", collectionName, typeof(T).FullName );
        isOK = false;
      } else
      if( !errorOnNullOnly && !coll.Any() ) {
        message = string.Format( "Prázdná kolekce '{0}' typů ({1})", collectionName, typeof(T).FullName );
        isOK = false;
      }

      // Only fills mess when it is still empty, keeping an earlier error from a chain of checks.
      if( !isOK && string.IsNullOrEmpty( mess ) )
        mess = message;
      return isOK;
    }

    public static T[] GetOneItemArrayOfElement<T>( Func<T> activator ) {
      var result = new List<T>();

      result.Add( activator.Invoke() );

      return result.ToArray();
    }

    /// <summary>
    /// !Vraci defaultni hodnotu pro <see cref="Nullable{T}">Nullalbe type</see> a pro reference <see cref="Activator.CreateInstance{T}"/>
    /// </summary>
    /// <typeparam name="T">Template parameter</typeparam>
    /// <returns>One item array holding a new instance of T</returns>
    public static T[] GetOneItemArrayOfEmptyElement<T> () where T : new() {
      var result = new List<T>();
      result.Add( new T() );
      return result.ToArray();
    }

    public static T[] GetEmptyArrayOfType<T>() {
      return new List<T>().ToArray();
    }

    #endregion

    #region Search methods

    public static bool SearchCokoli( string val ) {
      // Null, empty or exactly "%" means the search matches anything; call after
      // NormalizeSearchString so "***" counts too.
      return string.IsNullOrEmpty( val ) || val.CompareTo( HelperCommon.cNormalizeSearchReplacement ) == 0;
    }

    public static string NormalizeSearchString( string val ) {
      // Null and empty input are returned unchanged.
      if( !string.IsNullOrEmpty( val ) )
        val = re.Replace( val, HelperCommon.cNormalizeSearchReplacement );
      return val;
    }
    #endregion

    #region Logger

    public class Logger {
      public Logger( string aFile, bool aLogging ) {
        mLogFile = aFile;
        mLogging = aLogging;
      }

      private static object fileAccessLock = new object();

      public static void Write( string aFileKey, string aMsg ) {
        // Unlike the three-argument overload, this one does not skip a missing config key and
        // passes null as the file path.
        var Logger = new Logger( ConfigurationManager.AppSettings[aFileKey], true );
        Logger.Write( aMsg, false );
      }

      public static void Write( string aFileKey, string aMsg, bool aWithDelimiter ) {
        var log = ConfigurationManager.AppSettings[aFileKey];
        // A missing or empty config key silently disables this entry instead of failing.
        if( !string.IsNullOrEmpty( log ) ) {
          var Logger = new Logger( log, true );
          Logger.Write( aMsg, aWithDelimiter );
        }
      }

      public void Write( string aMsg ) {
        Write( aMsg, false );
      }

      public void Write( string aMsg, bool aWithDelimiter ) {
        if( mLogging ) {
          FileStream f = null;
          StreamWriter s = null;
          try {
            // The lock is static, so all Logger instances in the process write one at a time; it
            // does not guard against other processes.
            lock( fileAccessLock ) {
              // File.Create and the append stream differ only in how the file is opened; both
              // write from the end of a new or existing file.
              if( !File.Exists( mLogFile ) ) {
                f = File.Create( mLogFile );
              } else {
                // Pouze pokud existuje soubor, otevřít pro append (jinak chyba FileNotFoundException)
                f = new FileStream( mLogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite );
              }
              s = new StreamWriter( f );
              s.Write( System.DateTime.Now.ToString() );
              s.Write( "    " );
              s.Write( aMsg );
              s.Write( s.NewLine );

              if( aWithDelimiter ) {
                s.Write( "--------------------------------------------------------------------------------------" );
                s.Write( s.NewLine );
              }
            }
          } finally {
            s?.Close();
            f?.Close();
          }
        }
      }

      public string ListToString( List<ILoggable> list ) {
        if( list == null ) {
          return "null";
        }

        var ret = new StringBuilder();

        ret.Append( "{" );
        foreach( ILoggable item in list ) {
          if( item != null ) {
            ret.AppendLine( item.ToLoggerOutput() );
          }
        }
        // Removes the last character appended; with at least one item that is the final newline
        // character, with none it removes the opening brace.
        ret.Remove( ret.Length - 1, 1 );
        ret.Append( "}" );

        return ret.ToString();
      }

      public string ArrayToString( object[] array ) {
        if( array == null ) {
          return "null";
        }

        string ret = array.GetType().ToString() + "{";
        foreach( object item in array ) {
          // Items are joined with no separator, e.g. {1, 23} becomes "int[] {123}" style output.
          ret += item.ToString();
        }
        ret += "}";

        return ret;
      }

      public string ArrayToString( int[] array ) {
        if( array == null ) {
          return "null";
        }

        string ret = "int[] {";
        foreach( int item in array ) {
          ret += item.ToString();
        }
        ret += "}";

        return ret;
      }

      public string ArrayToString( long[] array ) {
        if( array == null ) {
          return "null";
        }

        string ret = "long[] {";
        foreach( long item in array ) {
          ret += item.ToString();
        }
        ret += "}";

        return ret;
      }

      private string mLogFile = null;
      private bool mLogging = false;
    }

    public interface ILoggable {
      string ToLoggerOutput();
    }

    #endregion

  }
}
