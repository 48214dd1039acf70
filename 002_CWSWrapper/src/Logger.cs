/*
 * Minimal logger that writes each message to the console and to System.Diagnostics.Trace, gated by
 * one numeric level. Every threshold is 1, so any level of 1 or more shows errors, warnings, info
 * and debug alike, and 0 or less shows none.
 */
using System;
using System.Diagnostics;


namespace CWSWrapper
{
    //
    // Very simple basic logging.
    //
    public static class Logger
    {
        // How Much do we want to show...
        private static readonly int LL_ERROR = 1;
        private static readonly int LL_WARNING = 1;
        private static readonly int LL_INFO = 1;
        private static readonly int LL_DEBUG = 1;

        /// <summary>
        /// Starts at 1, so all output is on until setLogLevel lowers it to 0 or below.
        /// </summary>
        private static int logLevel = 1;

        public static void setLogLevel(int level)
        {
            logLevel = level;
        }

        public static int getLogLevel()
        {
            return logLevel;
        }

        public static void Error(string message)
        {
            if (logLevel >= LL_ERROR)
            {
                Console.WriteLine("ERROR" + message);
                
                Trace.WriteLine(message.ToErrorFormat());
                
            }
        }

        public static void Error(string message, Exception ex)
        {
            if (logLevel >= LL_ERROR)
            {
                Console.WriteLine("ERROR " + message);
                // The exception's full text, including its stack trace, is written as a separate
                // line after the message.
                Console.WriteLine("ERROR " + ex.ToString());

                Trace.WriteLine(message.ToErrorFormat());
                Trace.WriteLine(ex.ToString().ToErrorFormat());
            }
        }

        public static void Warning(string message)
        {
            if (logLevel >= LL_WARNING)
            {
                Console.WriteLine("WARN " + message);
                Trace.WriteLine(message.ToWarningFormat());
            }
        }

        public static void Info(string message)
        {
            if (logLevel >= LL_INFO)
            {
                // Info and Debug add no prefix on the console, unlike Error and Warning.
                Console.WriteLine(message);
                Trace.WriteLine(message.ToInfoFormat());
            }
        }

        public static void Debug(string message)
        {
            if (logLevel >= LL_DEBUG)
            {
                Console.WriteLine(message);
                Trace.WriteLine(message.ToDebugFormat());
            }
        }
    }
}
