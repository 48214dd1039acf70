/*
 * Carries the settings sent when opening the merchant's payment gateway session: credentials,
 * vendor identity, environment, terminal and proxy configuration, health-check timeouts and log
 * level. OpenPaymentGatewayRest serializes the whole object into the parameters of its
 * openPaymentGateway request.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class OpenPaymentArgs
    {
        [DataMember()]
        public String merchantId { get; set; }
        [DataMember()]
        public String userId { get; set; }
        [DataMember()]
        public String pin { get; set; }
        [DataMember()]
        public string partnerAppId { get; set; }
        [DataMember()]
        public string vendorId { get; set; }
        [DataMember()]
        public string vendorAppName { get; set; }
        [DataMember()]
        public string vendorAppVersion { get; set; }
        /// <summary>
        /// The JSON names here and on the next member are bmsUsername and bmsPassword, not the
        /// property names.
        /// </summary>
        [DataMember(Name = "bmsUsername")]
        public string bridgeMaintenanceSystemUsername { get; set; }
        [DataMember(Name = "bmsPassword")]
        public string bridgeMaintenanceSystemPassword { get; set; }
        [DataMember()]
        public string email { get; set; }
        [DataMember()]
        public string paymentGatewayEnvironment { get; set; }
        [DataMember()]
        public bool handleDigitalSignature { get; set; }
        [DataMember()]
        public string signatureOption { get; set; }
        [DataMember()]
        public bool enableIvuExtension { get; set; }
        [DataMember()]
        public TerminalDeviceConfiguration terminalDeviceConfiguration { get; set; }
        /// <summary>
        /// Only this string is a data member, so the input mode travels as text. The enum property
        /// below is a typed view over it.
        /// </summary>
        [DataMember(Name = "terminalCardholderInputMode")]
        public string terminalCardholderInputModeStringValue { get; set; }
        
        public TerminalCardholderInputMode terminalCardholderInputMode
        {
            // Parsing ignores case, but reading throws when the string is null or names no member.
            // The setter stores the member's name, so a value set through this property always
            // reads back.
            get { return (TerminalCardholderInputMode) Enum.Parse(typeof(TerminalCardholderInputMode), terminalCardholderInputModeStringValue,true); }
            set { terminalCardholderInputModeStringValue = value.ToString(); }
        }

        [DataMember()]
        public OverrideDefaultTerminalLanguage overrideDefaultTerminalLanguage { get; set; }
        [DataMember()]
        public OverrideDebitNetworkPreferences overrideDebitNetworkPreferences { get; set; }
        [DataMember()]
        public ProxyInfo proxyInfo { get; set; }
        [DataMember()]
        public int healthCheckStaleTransactionTimeout { get; set; }
        [DataMember()]
        public int healthCheckTaskTimeout { get; set; }
        [DataMember()]
        public String logLevel { get; set; }
        [DataMember()]
        public String csdkExtension { get; set; }
    }
}
