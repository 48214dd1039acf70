/*
 * Turns a nullable bool into a definite bool or a lowercase literal, and prefixes log text with a
 * level tag and a short local timestamp. The four level wrappers all delegate to
 * ToLogMessageFormat with one of the constants below, so changing the layout there changes every
 * message.
 */
using System;

/// <summary>
/// Contains extension methods
/// </summary>
namespace CWSWrapper
{
    /// <summary>
    /// 
    /// Contains nullable bool extension methods.
    /// 
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// These are const, so their values are copied into callers at compile time. They repeat
        /// the level names in LogLevel, which also has TRACE.
        /// </summary>
        public const string ERROR = "ERROR";

        public const string WARN = "WARN";

        public const string INFO = "INFO";

        public const string DEBUG = "DEBUG";

        /// <summary>
        /// Month-day and 24-hour time with no year or milliseconds, so entries from different
        /// years, or from the same second, cannot be ordered by their text alone.
        /// </summary>
        public const string DATE_FORMAT = "MM-dd HH:mm:ss";

        /// <summary>
        /// 
        /// Converts the value of this nullable bool to a plain bool.
        /// 
        /// </summary>
        /// 
        /// <param name="b">The calling nullable bool.</param>
        /// 
        /// <returns>
        /// 
        /// True if b has a value and that value is true; false if it has no value or was set to
        /// false.
        /// 
        /// </returns>
        public static bool ToBool(this bool? b)
        {
            // The lifted comparison yields false for null as well as for false, so no HasValue
            // check is needed.
            return true == b;
        }

        /// <summary>
        /// 
        /// Converts the value of this nullable bool to its equivalent string representation as a 
        /// true or false literal.
        /// 
        /// </summary>
        /// 
        /// <remarks>
        /// 
        /// The ToString() method automatically uses the capitalized terms so we need to implement
        /// this method to get the desired behavior.
        /// 
        /// </remarks>
        /// 
        /// <param name="b">The calling nullable bool.</param>
        /// 
        /// <returns>
        /// 
        /// The string representation of the value of b if it uses an acceptable state to convert
        /// to true or false, and "false" if it has no value or was set to false.
        /// 
        /// </returns>
        public static string ToSimpleString(this bool? b)
        {
            // Null and false both give "false", so the result cannot tell an unset value from a
            // false one.
            if (ToBool(b))
            {
                return "true";
            }

            return "false";
        }

        /// <summary>
        /// 
        /// Used to prepend a given string with an error type and come convert the date and time of 
        /// the error to the shortened format.
        /// 
        /// </summary>
        /// 
        /// <param name="s">The target string.</param>
        /// 
        /// <returns>A formatted string correct to a CWS convention.</returns>
        public static string ToErrorFormat(this string s)
        {
            return ToLogMessageFormat(s, ERROR);
        }

        /// <summary>
        /// 
        /// Used to prepend a given string with a warning type and come convert the date and time of 
        /// the warning to the shortened format.
        /// 
        /// </summary>
        /// 
        /// <param name="s">The target string.</param>
        /// 
        /// <returns>A formatted string correct to a CWS convention.</returns>
        public static string ToWarningFormat(this string s)
        {
            return ToLogMessageFormat(s, WARN);
        }

        /// <summary>
        /// 
        /// Used to prepend a given string with a informational type and come convert the date and  
        /// time of the informational to the shortened format.
        /// 
        /// </summary>
        /// 
        /// <param name="s">The target string.</param>
        /// 
        /// <returns>A formatted string correct to a CWS convention.</returns>
        public static string ToInfoFormat(this string s)
        {
            return ToLogMessageFormat(s, INFO);
        }

        /// <summary>
        /// 
        /// Used to prepend a given string with a debug type and come convert the date and time of
        /// the debug to the shortened format.
        /// 
        /// </summary>
        /// 
        /// <param name="s">The target string.</param>
        /// 
        /// <returns>A formatted string correct to a CWS convention.</returns>
        public static string ToDebugFormat(this string s)
        {
            return ToLogMessageFormat(s, DEBUG);
        }

        /// <summary>
        /// 
        /// Used to prepend a given string with a message type and come convert the date and time of 
        /// the message to the shortened format.
        /// 
        /// </summary>
        /// 
        /// <param name="s">The target string.</param>
        /// 
        /// <returns>A formatted string correct to a CWS convention.</returns>
        public static string ToLogMessageFormat(this string s, string type)
        {
            // Uses DateTime.Now, so the stamp is in local time. The output is the level, a space,
            // the stamp in MM-dd HH:mm:ss, a space, then the text. A null s concatenates as empty,
            // leaving a trailing space.
            return type + " " + DateTime.Now.ToString(DATE_FORMAT) + " " + s;
        }
    }
}
