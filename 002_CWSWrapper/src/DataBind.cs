/*
 * Holds the shared public shapes the command classes use. These are the result classes and
 * completion delegates that carry results, the RestApiInterface contract each command implements,
 * an HTTP client abstraction, and the enums used in requests and results. A command builds JSON
 * through RestApiInterface, and the reply is read into a DataContract class derived from
 * CwsResultBase. In callback mode, the matching delegate hands that result to the caller. Several
 * delegates exist in an internal and a public form: the internal form receives the internal result
 * type and the public form receives the caller-facing one.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    /// <summary>
    /// Result of the card-transaction commands. The DataMember name maps the reply's "transaction"
    /// object onto TransactionData, which TransRest.IsCompleted inspects for needAuthorization.
    /// </summary>
    [DataContract]
    public class TransResults : CwsResultBase
    {
        [DataMember(Name = "transaction")]
        public TransactionData TransactionData; // this is returned as part of resultData
    }

    /// <summary>
    /// Callback for TransRest.ProcessAsync; it is called once with the final TransResults and then
    /// cleared.
    /// </summary>
    [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
    public delegate void TransComplete(TransResults tc);


    // backend public api messages

    //{
    // "title": "Update Keys Results",
    // "details": [
    //   {
    //      "requestId": "111222",
    //      "message": "Update Keys Completed",
    //      "data": {
    //       "responseData": "stringData"
    //       }
    //    }
    //  ]
    // }
    [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
    public delegate void UpdateKeysComplete(UpdateKeysResults ukc);
    /// <summary>
    /// Result of UpdateKeysRest, which passes response.data through unchanged. ResponseData maps
    /// the reply's data.responseData string.
    /// </summary>
    [DataContract]
    public class UpdateKeysResults : CwsResultBase
    {
        [DataMember(Name = "responseData")]
        public String ResponseData = null;
    }

    //{
    //  "title": "Version Info Results",
    //  "details": [
    //    {
    //      "requestId": "111222",
    //      "message": "Version Info Completed",
    //      "data": {
    //        "cwsVersion": "string",
    //        "cdVersion": "string",
    //        "csdkVersion": "string",
    //        "epxsdkVersion": "string",
    //        "epxKernelVersion": "string",
    //        "epxPinpadVersion": "string",
    //        "epxConversionVersion": "string",
    //        "epxFacadeVersion": "string",
    //        "epxEmvVersion": "string",
    //        "epxPaymentVersion": "string",
    //        "epxEmvDeviceConfigurationVersion": "string"
    //        }
    //      }
    //    ]
    //  }
    public delegate void ApiInfoComplete(ApiInfoResults results);


    //Card Reader Firmware info json response example:
    //{
    // "title": "Card Reader Info Results",
    // "details": [
    //   {
    //      "requestId": "111222",
    //      "message": "Card Reader Info Completed",
    //      "data": {
    //       "cdInfo":{
    //         "cdFirmwareVersion":"v1.0.00",
    //         "publicKey1Version":"v1.0.00", 
    //         "emvToolsVersion":"1.4.8", 
    //         "oldEmvKeyDate":"12/01/2018", 
    //         "currentEmvKeyDate":"12/01/2018", 
    //         "contactSerialNumber":"83054101000402", 
    //         "contactlessSerialNumber":"GQG0000102173", 
    //         "vendorSerialNumber":"GQG0000102173" 
    //       } 
    //     } 
    //   } 
    //  ] 
    // } 

    public delegate void CardReaderInfoComplete(CardReaderInfoResults results);

    //Printer info json response example:
    //{
    // "title": "Printer Info Results",
    // "details": [
    //   {
    //      "requestId": "111222",
    //      "message": "Printer Info Completed",
    //      "data": {
    //       "serialNumber": "600680521068",
    //       "uid": "e0:07:1b:10:1f:8c",
    //       "osBootProgramVersion": "c0601b",
    //       "osMainCoreSub01Version": "r110600 tm",
    //       "osMainCoreSub02Version": "p110400 NB20816",
    //       "osUsbSub01Version": "22107",
    //       "eposStatusApiVersion": "6.61 080804 Windows",
    //       "epsonMonitorDrawingVersion": "6.67 082105 Windows",
    //       "statusApiForUsbVersion": "151062209",
    //       "macAddress": ""
    //     } 
    //   } 
    //  ] 
    // } 

    public delegate void PrinterInfoComplete(PrinterInfoResults results);

    //Config
    //Device Configuration API
    //Extends
    //AbstractCwsRequest
    //Used to get the device configuration info for the specified type and/or device serial number.

    public delegate void GetDeviceConfigComplete(GetDeviceConfigResults crc);

    /// <summary>
    /// Each completion delegate receives the single result object of its command; the wrappers that
    /// hold one call it once and then clear it.
    /// </summary>
    public delegate void SetDeviceConfigComplete(SetDeviceConfigResults crc);




    public delegate void SetTerminalCardholderInputModeConfigurationComplete(SetTerminalCardholderInputModeConfigurationResults tcimcr);

    public delegate void SetTerminalDeviceConfigurationComplete(SetTerminalDeviceConfigurationResults tdcr);

    public delegate void SetTransactionLaneNumberComplete(SetTransactionLaneNumberResults stlnr);

    public delegate void SetPrefsComplete(SetPrefsResults tsr);

    public delegate void ReaderSearchComplete(ReaderSearchResults tsr);

    public delegate void PrinterSearchComplete(PrinterSearchResults tsr);




    public delegate void GetCwsLogLevelComplete(GetCwsLogLevelResults gll);

    public delegate void SetCwsLogLevelComplete(SetCwsLogLevelResults sll);

    public delegate void VersionInfoComplete(VersionInfoResults results);

    public delegate void EnvironmentInfoComplete(EnvironmentInfoResults results);

    //backend transaction messages
    //{
    // "title": "Transaction Search Results",
    // "details": [
    //   {
    //      "requestId": "111222",
    //      "message": "Get Transaction Search Data Coumpleted",
    //      "data": {
    //       }
    //    }
    //  ]
    // }
    public delegate void TransactionSearchComplete(TransactionSearchResults results);

    public delegate void OpenPaymentGatewayComplete(OpenPaymentGatewayResults results);

    public delegate void OverrideCvmOptionsComplete(OverrideCvmOptionsResults ocor);

    public delegate void OverrideDebitNetworkPreferencesComplete(OverrideDebitNetworkPreferencesResults odr);

    public delegate void OverrideDefaultTerminalLanguageComplete(OverrideLanguageResults olr);

    public delegate void PrintReceiptComplete(PrintReceiptResults prc);

    /// <summary>
    /// Internal code receives TransactionProcessResultInternal, while callers receive
    /// TransactionProcessResult through the public delegate on the next line.
    /// </summary>
    internal delegate void StartTransactionProcessCompleteInternal(TransactionProcessResultInternal results);
    public delegate void StartTransactionProcessComplete(TransactionProcessResult result);

    internal delegate void StopTransactionProcessCompleteInternal(TransactionProcessResultInternal results);
    public delegate void StopTransactionProcessInfoComplete(TransactionProcessResult result);

    internal delegate void RetrieveTransactionProcessInfoCompleteInternal(TransactionProcessInfoResultInternal results);
    public delegate void RetrieveTransactionProcessInfoComplete(TransactionProcessInfoResult result);

    /// <summary>
    /// Generic completion for on-demand card reader commands, so one delegate type serves any
    /// result class.
    /// </summary>
    public delegate void OnDemandCardReaderOperationComplete<RESULT>(RESULT result);

    /// <summary>
    /// Takes the base result type, so the receiver gets one of two things. It is either the
    /// service's own command data or, when the reply has none, a TransactionProcessResultInternal
    /// with Completed and Error set by UpdateKeystoreInfoRest.
    /// </summary>
    public delegate void UpdateKeystoreInfoComplete(CwsResultBase result);

    /// <summary>
    /// Every command constructor shown takes one of these and hands it to its base class.
    /// </summary>
    public delegate void NotifyCWSEvent(CWSEvent cwsevent);

    /// <summary>
    /// Completion for payment transactions; besides the results it passes an array of warning
    /// strings.
    /// </summary>
    [CsdkChange(CsdkChange.Type.Update, "5.5.0")]
    public delegate void PaymentTransactionComplete(PaymentTransactionResults results, string[] warnings);


    /// <summary>
    /// Contract for every REST command. BuildJSONRequest makes the first request, and
    /// BuildJSONStatus makes follow-up queries that reference the original request id.
    /// ParseJSONResults takes the raw reply text, and Cancel asks the command to stop; both report
    /// a bool.
    /// </summary>
    public interface RestApiInterface
    {
        string BuildJSONRequest(String requestId);

        string BuildJSONStatus(String requestId, String origRequestId);

        bool ParseJSONResults(String json);

        bool Cancel();
    }

    /// <summary>
    /// Minimal HTTP client abstraction: Post sends a string body to an address and returns the
    /// reply body as a string. Implementations are IDisposable, so whoever creates one must dispose
    /// it.
    /// </summary>
    public interface ICsdkWebClient : IDisposable
    {
        string Post(string address, string data);
    }

    /// <summary>
    /// UNSET is first, so a field never assigned reads as UNSET (value 0) rather than UNKNOWN.
    /// Reordering members would change that default and every numeric value after it.
    /// </summary>
    public enum AccountType
    {
        UNSET,
        UNKNOWN,
        CHECKING,
        SAVINGS
    }

    /// <summary>
    /// UNSET is the default value here too; the members after it keep their declared order as
    /// numeric values.
    /// </summary>
    [CsdkChange(CsdkChange.Type.Add, "6.1.0")]
    public enum AvsResponseCode
    {
        UNSET,
        UNKNOWN,
        AVS_ERROR,
        AVS_NOT_SUPPORTED,
        AVS_NOT_AVAILABLE,
        ADDRESS_AND_ZIP_CODE_IN_WRONG_FORMAT,
        ADDRESS_AND_ZIP_NOT_MATCH,
        ADDRESS_MATCH_BUT_ZIP_CODE_IN_WRONG_FORMAT,
        ADDRESS_MATCH_BUT_ZIP_CODE_NO_MATCH,
        ADDRESS_AND_ZIP_CODE_MATCH,
        ZIP_CODE_MATCH_BUT_ADDRESS_NOT_MATCH
    }

    /// <summary>
    /// UNSET is the default value (0) for an unassigned indicator.
    /// </summary>
    public enum CatLevelIndicator
    {
        UNSET,
        UNKNOWN,
        TRANSACTION_NOT_APPLICABLE,
        AUTOMATED_DISPENSING_MACHINE,
        SELF_SERVICE_TERMINAL,
        LIMITED_AMOUNT_TERMINAL,
        IN_FLIGHT_TERMINAL,
        TRANSPONDER,
        MPOS
    }

    /// <summary>
    /// Unlike most enums here there is no UNSET and USD comes first, so an unassigned CurrencyCode
    /// reads as USD, not UNKNOWN.
    /// </summary>
    public enum CurrencyCode
    {
        USD,
        CAD,
        EUR,
        GBP,
        PLN,
        UNKNOWN
    }

    /// <summary>
    /// EMV_KEY_DATE comes first and is the default value.
    /// </summary>
    [CsdkChange(CsdkChange.Type.Add, "6.3.0")]
    public enum LorberioConfigurationType
    {
        EMV_KEY_DATE,
        FIRMWARE_VERSION
    }

    /// <summary>
    /// NONE is the default value (0), so an unassigned scheme means no encryption.
    /// </summary>
    public enum EncryptionScheme
    {
        NONE,
        TLS_12
    }

    /// <summary>
    /// UNKNOWN comes first here and is the default value.
    /// </summary>
    public enum ExtraChargeType
    {
        UNKNOWN,
        CREDIT_SURCHARGE,
        SERVICE_FEE,
        SERVICE_FEE_P,
        SERVICE_FEE_A
    }

    /// <summary>
    /// Combines payment kind and debit account type in one value; CREDIT is the default.
    /// </summary>
    public enum PaymentAndAccountType
    {
        CREDIT,
        DEBIT_CHECKING,
        DEBIT_SAVINGS
    }

    /// <summary>
    /// UNSET is the default value, kept apart from UNKNOWN.
    /// </summary>
    public enum PaymentType
    {
        UNSET,
        UNKNOWN,
        DEBIT,
        CREDIT,
        EBT_CASH,
        EBT_FOOD_STAMP,
        STORE_CHARGE,
        LOYALTY,
        PAYPAL
    }

    /// <summary>
    /// CUSTOMER is the default value.
    /// </summary>
    public enum ReceiptRequestor
    {
        CUSTOMER,
        MERCHANT
    }

    /// <summary>
    /// PRINT is the default value, so an unassigned receipt type means print.
    /// </summary>
    public enum ReceiptType
    {
        PRINT,
        EMAIL,
        SMS,
        SAVE
    }

    /// <summary>
    /// FIXED_AMOUNT comes first and UNKNOWN last, so an unassigned fee type reads as a fixed
    /// amount.
    /// </summary>
    public enum ServiceFeeType
    {
        FIXED_AMOUNT,
        PERCENTAGE,
        UNKNOWN
    }

    /// <summary>
    /// UNSET is the default value, kept apart from UNKNOWN.
    /// </summary>
    public enum TerminalCardholderInputMode
    {
        UNSET,
        UNKNOWN,
        IN_POS,
        CARD_READER
    }

    /// <summary>
    /// UNSET is the default value; UNKNOWN and UNRECOGNIZED are separate members with different
    /// numeric values.
    /// </summary>
    public enum TerminalDeviceType
    {
        UNSET,
        UNKNOWN,
        ATTENDED_TERMINAL,
        LIMITED_AMOUNT_TERMINAL,
        UNATTENDED_TERMINAL_ATM,
        UNATTENDED_TERMINAL_CAT,
        NO_TERMINAL,
        MPOS,
        UNRECOGNIZED
    }
}
