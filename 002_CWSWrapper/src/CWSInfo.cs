/*
 * Data objects that describe the connected setup. They hold an amount confirmation outcome, the
 * card reader's identity, software versions and usage counters, a name and version pair, and the
 * service's port and its runtime and OS details. All are plain DataContract holders with no logic,
 * filled only by deserialization or by the caller.
 */
using System;
using System.Runtime.Serialization;



namespace CWSWrapper
{
    [DataContract]
    public class AmountConfirmationData
    {
        /// <summary>
        /// The total is an int in minor units, so 12.34 in a two-decimal currency is 1234. Totals
        /// above 2147483647 minor units cannot be held.
        /// </summary>
        [DataMember]
        public int totalInMinorUnits { get; set; }
        [DataMember]
        public String currencyCode { get; set; }
        [DataMember]
        public String transactionType { get; set; }
        /// <summary>
        /// Reads false when the JSON omits confirmed, the same as an explicit refusal, so the two
        /// cases cannot be told apart here.
        /// </summary>
        [DataMember]
        public Boolean confirmed { get; set; }
    }

    [DataContract]
    public class CardReaderInfo
    {
        [DataMember]
        public String[] entryModes { get; set; }
        [DataMember]
        public String[] options { get; set; }
        [DataMember]
        public String model { get; set; }
        [DataMember]
        public String name { get; set; }
        [DataMember]
        public String manufacturer { get; set; }
        [DataMember]
        public String manufactureDate { get; set; }
        [DataMember]
        public String serialNumber { get; set; }
        [DataMember]
        public String paymentAppName { get; set; }
        [DataMember]
        public String paymentAppVersion { get; set; }
        [DataMember]
        public String securityModuleVersion { get; set; }
        [DataMember]
        public String sdkVersion { get; set; }
        [DataMember]
        public String osVersion { get; set; }
        [DataMember]
        public String lorberioConfigVersion { get; set; }
        /// <summary>
        /// The usage counters arrive as strings, not numbers, so callers must parse them before
        /// comparing or adding them.
        /// </summary>
        [DataMember]
        public String countMsrSwipes { get; set; }
        [DataMember]
        public String countBadTrack1Reads { get; set; }
        [DataMember]
        public String countBadTrack2Reads { get; set; }
        [DataMember]
        public String countBadTrack3Reads { get; set; }
        [DataMember]
        public String countSignatures { get; set; }
        [DataMember]
        public String countReboots { get; set; }
        /// <summary>
        /// The only non-string member of the reader info. It reads false when the JSON omits it.
        /// </summary>
        [DataMember]
        public Boolean emvCardReader { get; set; }
    }

    [DataContract]
    public class ConConInfo
    {
        [DataMember]
        public String name { get; set; }
        [DataMember]
        public String version { get; set; }
    }

    [DataContract]
    public class CWSInfo
    {
        /// <summary>
        /// The port is an int. All the other service details are strings.
        /// </summary>
        [DataMember]
        public int port { get; set; }
        [DataMember]
        public String cwsVersion { get; set; }
        /// <summary>
        /// The version and OS details are kept as the text reported and are not parsed into version
        /// numbers.
        /// </summary>
        [DataMember]
        public String jvmSpecificationVersion { get; set; }
        [DataMember]
        public String jvmImplementationVersion { get; set; }
        [DataMember]
        public String osName { get; set; }
        [DataMember]
        public String osArch { get; set; }
        [DataMember]
        public String osVersion { get; set; }

    }
}
