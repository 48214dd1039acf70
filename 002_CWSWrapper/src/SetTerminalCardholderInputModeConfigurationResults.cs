/*
 * Holds the reply's cardholder input mode as the serialized string terminalCardholderInputMode and
 * exposes it as a TerminalCardholderInputMode enum.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class SetTerminalCardholderInputModeConfigurationResults : CwsResultBase
    {
        [DataMember(Name = "terminalCardholderInputMode")]
        public String terminalCardholderInputModeStringValue;

        /// <summary>
        /// Not serialized; the getter parses case-insensitively and throws if the string is null or
        /// names no member, and the setter stores the enum name.
        /// </summary>
        public TerminalCardholderInputMode terminalCardholderInputMode
        {
            get { return (TerminalCardholderInputMode)Enum.Parse(typeof(TerminalCardholderInputMode), terminalCardholderInputModeStringValue, true); }
            set { terminalCardholderInputModeStringValue = value.ToString(); }
        }
    }
}
