// Stand-in for the test framework's logging utilities (outside code, not served by any
// registry): writes to the console.
using System;

namespace Agilent.Dalvinor.MfgTools.MfgUtils
{
    /// <summary>
    /// Levels of log detail; a lower level is written at more verbosities.
    /// </summary>
    public enum LogVerbosityEnum
    {
        VERBOSITY_NONE,
        VERBOSITY_MED_DETAIL
    }

    public static class LoggingUtils
    {
        /// <summary>
        /// Lines at or below this level are written; by default every line is.
        /// </summary>
        public static LogVerbosityEnum Verbosity = LogVerbosityEnum.VERBOSITY_MED_DETAIL;

        public static void WriteTextBasedOnVerbosity(LogVerbosityEnum level, string text)
        {
            if (level <= Verbosity)
                Console.WriteLine(text);
        }

        public static void logErrorMessage(string methodName, string message)
        {
            Console.WriteLine("ERROR in " + methodName + ": " + message);
        }
    }
}
