/*
 * Carries a TerminalCardholderInputMode as a string under the JSON member
 * terminalCardholderInputMode. The enum property is not serialized, and it reads and writes that
 * string.
 */
using System;

namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class TerminalCardholderInputModeConfiguration
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "terminalCardholderInputMode")]
        public string terminalCardholderInputModeStringValue { get; set; }

        public TerminalCardholderInputModeConfiguration()
        { }

        public TerminalCardholderInputModeConfiguration(TerminalCardholderInputMode terminalCardholderInputMode)
        {
            this.terminalCardholderInputMode = terminalCardholderInputMode;
        }

        public TerminalCardholderInputMode terminalCardholderInputMode
        {
            get
            {
                // Parsed case-insensitively on every read. The string must be set first, because
                // after the parameterless constructor it is null and Enum.Parse throws, as it also
                // does for a name that matches no member.
                return (TerminalCardholderInputMode)Enum.Parse(typeof(TerminalCardholderInputMode), terminalCardholderInputModeStringValue, true);
            }
            set
            {
                terminalCardholderInputModeStringValue = value.ToString();
            }
        }
    }
}
