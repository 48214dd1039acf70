/*
 * Named string values for device log level, volume level and signature option, grouped in three
 * classes of static readonly strings.
 */
namespace CWSWrapper
{
    /// <summary>
    /// Constant values indicating the device's log level
    /// </summary>
    public class LogLevel
    {
        /// <summary>
        /// These are static readonly rather than const, so referencing code reads them at run time,
        /// and they cannot be used as switch case labels.
        /// </summary>
        public static readonly string ERROR = "ERROR";
        public static readonly string WARN = "WARN";
        public static readonly string INFO = "INFO";
        public static readonly string DEBUG = "DEBUG";
        public static readonly string TRACE = "TRACE";
    }

    /// <summary>
    /// Constant values indicating the device's volume level
    /// </summary>
    public class VolumeLevel
    {
        public static readonly string UNSET = "UNSET";
        public static readonly string SILENT = "SILENT";
        public static readonly string LOW = "LOW";
        public static readonly string MEDIUM = "MEDIUM";
        public static readonly string HIGH = "HIGH";
        public static readonly string MAX = "MAX";
    }

    /// <summary>
    /// Signature Options for card reader
    /// </summary>
    public class SignatureOption
    {
        public static readonly string DISABLED = "DISABLED";
        public static readonly string OPTIONAL = "OPTIONAL";
        public static readonly string ENABLED_MSR_ONLY = "ENABLED_MSR_ONLY";
        public static readonly string ENABLED_ALL = "ENABLED_ALL";
    }
}
