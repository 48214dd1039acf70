/*
 * Holds the device type and CAT level indicator reported after a terminal device configuration is
 * set; both are kept as serialized strings and exposed as enums.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class SetTerminalDeviceConfigurationResults : CwsResultBase
    {
        [DataMember(Name = "terminalDeviceType")]
        public String terminalDeviceTypeStringValue;

        [DataMember(Name = "terminalCatLevelIndicator")]
        public String terminalCatLevelIndicatorStringValue;

        /// <summary>
        /// Only the string fields are data members; these properties convert on each access.
        /// </summary>
        public TerminalDeviceType terminalDeviceType
        {
            // Case is ignored when parsing, and a null or unrecognised string makes Enum.Parse
            // throw.
            get { return (TerminalDeviceType)Enum.Parse(typeof(TerminalDeviceType), terminalDeviceTypeStringValue, true); }
            set { terminalDeviceTypeStringValue = value.ToString(); }
        }

        public CatLevelIndicator terminalCatLevelIndicator
        {
            // Same rule for the CAT level indicator: case-insensitive parse on read, enum name
            // stored on write.
            get { return (CatLevelIndicator)Enum.Parse(typeof(CatLevelIndicator), terminalCatLevelIndicatorStringValue, true); }
            set { terminalCatLevelIndicatorStringValue = value.ToString(); }
        }
    }
}
