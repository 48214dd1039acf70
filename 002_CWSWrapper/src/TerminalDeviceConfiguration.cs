/*
 * Carries a terminal's device type and CAT level indicator, serialized as strings under
 * terminalDeviceType and terminalCatLevelIndicator and exposed to code as enums.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class TerminalDeviceConfiguration
    {
        public TerminalDeviceConfiguration()
        {
        }

        public TerminalDeviceConfiguration(TerminalDeviceType deviceType, CatLevelIndicator catLevelIndicator)
        {
            terminalDeviceType = deviceType;
            terminalCatLevelIndicator = catLevelIndicator;
        }

        [DataMember(Name = "terminalDeviceType")]
        public String terminalDeviceTypeStringValue { get; set; }

        /// <summary>
        /// Not a data member, so only the string form is serialized; the setter stores the enum
        /// name via ToString.
        /// </summary>
        public TerminalDeviceType terminalDeviceType
        {
            // Parsing ignores case, so a stored name that differs from a member only in letter
            // case still converts; a null or unknown string makes Enum.Parse throw.
            get { return (TerminalDeviceType)Enum.Parse(typeof(TerminalDeviceType), terminalDeviceTypeStringValue, true); }
            set { terminalDeviceTypeStringValue = value.ToString(); }
        }

        [DataMember(Name = "terminalCatLevelIndicator")]
        public String terminalCatLevelIndicatorStringValue { get; set; }

        public CatLevelIndicator terminalCatLevelIndicator
        {
            // Same conversion as the device type: case-insensitive parse on read, enum name on
            // write.
            get { return (CatLevelIndicator)Enum.Parse(typeof(CatLevelIndicator), terminalCatLevelIndicatorStringValue, true); }
            set { terminalCatLevelIndicatorStringValue = value.ToString(); }
        }
    }
}
