/*
 * Extension methods that turn numbers, dates and booleans into strings for text boxes and
 * drop-down lists. Nullable overloads delegate to the plain ones and fall back to an empty string,
 * a caller-given text or false.
 */
using System;

namespace NORSATIX.Isor.Web.UI
{

  public static class DataBindingExtMethods {
    public static string GetValueForTextBox(this decimal? input, string NA_string)
    {
      if (input.HasValue)
        return input.Value.GetValueForTextBox();
      return NA_string;
    }

    public static string GetValueForTextBox(this decimal? input)
    {
      if (input.HasValue)
        return input.Value.GetValueForTextBox();
      return String.Empty;
    }

    /// <summary>
    /// Uses the current culture, so the decimal separator follows the thread's culture.
    /// </summary>
    public static string GetValueForTextBox(this decimal input)
    {
      return input.ToString();
    }

    public static string GetValueForTextBox(this DateTime? input)
    {
      if (input.HasValue)
        return input.Value.GetValueForTextBox();
      return String.Empty;
    }

    public static string GetValueForTextBox(this DateTime input)
    {
      // Always day.month.year with two-digit day and month and a four-digit year; the time of day
      // is dropped.
      return input.ToString("dd.MM.yyyy");
    }

    public static string GetValueForDropDownList(this bool? input) {
      if (input.HasValue)
        return input.Value.GetValueForDropDownList();
      return false.GetValueForDropDownList();
    }

    /// <summary>
    /// Encodes true as "1" and false as "0"; a null bool? also maps to "0".
    /// </summary>
    public static string GetValueForDropDownList(this bool input)
    {
      if (input)
        return "1";
      return "0";
    }

    public static string GetValueForTextBox(this int input) {
      return input.ToString();
    }

    public static string GetValueForTextBox(this int? input) {
      if (input.HasValue)
        return input.Value.GetValueForTextBox();
      return String.Empty;
    }

    public static string GetValueForTextBox(this long input) {
      return input.ToString();
    }

    public static string GetValueForTextBox(this long? input) {
      if (input.HasValue)
        return input.Value.GetValueForTextBox();
      return String.Empty;
    }
  }
}
