/*
 * Routes point-of-sale requests to the right web service client: a local control client, a remote
 * control client, and one client per card reader, kept in a map keyed by device serial number.
 * Start, stop and retrieve requests for transaction processes go asynchronously through the remote
 * control client. Their internal completion handlers add, replace or remove map entries, then pass
 * a public result to the single stored caller callback and clear it. Every per-reader operation
 * looks up the map under one lock and may also compare the stored payment gateway id. It then
 * either forwards to that reader's client or at once reports an invalid-parameter result, so
 * reader operations work only after a successful start or retrieve for that serial number.
 */
using System;
using System.Collections.Generic;

namespace CWSWrapper
{
    public sealed class CWSTransactionWsManager
    {
        /// <summary>
        /// Server address for the remote control client and for every per-reader client built by
        /// the completion handlers. Null or empty makes those handlers use CwsDefine.LOCAL_HOST
        /// instead; setCwsServerAddress stores it trimmed.
        /// </summary>
        string m_cwsServerAddress = null;
        /// <summary>
        /// Passed to every client built with an address, including the per-reader clients created
        /// later in the completion handlers. It is not reset by initialize, so it survives a
        /// cleanup and initialize cycle.
        /// </summary>
        string m_certificateFingerPrint = null;
        /// <summary>
        /// Port shared by the local and remote control clients. initialize resets it to 9790, and
        /// setRootCwsServerPort rebuilds both control clients only when a different value arrives.
        /// </summary>
        int m_rootCwsServerPort = 9790;
        /// <summary>
        /// Local control client that serves keystore updates and the info and log-level requests
        /// made without a serial number. cleanup sets it to null, so initialize must run before
        /// those calls again.
        /// </summary>
        private CWS m_localControlProcessWS = null;
        /// <summary>
        /// Remote control client that starts, stops and lists transaction processes. Start, Stop
        /// and RetrieveTransactionProcess call it directly, so after cleanup they need initialize
        /// first.
        /// </summary>
        private CWS m_remoteControlProcessWS = null;
        /// <summary>
        /// Holds the caller's callback for the latest start request. A second start before the
        /// first completes overwrites it, so only the newest caller is notified; the internal
        /// handler clears it after one call.
        /// </summary>
        private StartTransactionProcessComplete m_externalCallForStartTransactionProcessComplete = null;
        /// <summary>
        /// Same single-slot rule as the start callback, for stop requests; cleared by
        /// StopTransactionProcessCompleteInternal after it is invoked.
        /// </summary>
        private StopTransactionProcessInfoComplete m_externalCallForStopTransactionProcessComplete = null;
        /// <summary>
        /// Same single-slot rule, for retrieve requests; cleared by
        /// RetrieveTransactionProcessInfoCompleteInternal after it is invoked.
        /// </summary>
        private RetrieveTransactionProcessInfoComplete m_externalCallForRetrieveTransactionProcessInfoComplete = null;
        /// <summary>
        /// Status text that MakeCouldNotFindMatchingCwsInstanceResult puts into every result for a
        /// serial number with no usable client or no matching gateway id. OpenPaymentGateway writes
        /// the same text as a literal.
        /// </summary>
        static readonly string INVALID_REQUIRED_PARAMETER = "INVALID_REQUIRED_PARAMETER";
        /// <summary>
        /// Lock object for m_transactionProcessMap. cleanup, the three completion handlers,
        /// OpenPaymentGateway and getCwsProcessInfoForDeviceSerialNumber each take it around their
        /// map reads and writes.
        /// </summary>
        private object m_transactionProcessMapAccess = new Object();
        /// <summary>
        /// Map value that pairs a reader's client with the payment gateway id last returned by
        /// OpenPaymentGateway. That stored id decides whether calls passing a non-blank gateway id
        /// find a match.
        /// </summary>
        internal class CwsAndPaymentGatewayInfo
        {
            /// <summary>
            /// PaymentGatewayId starts null. Until OpenPaymentGateway stores an id, any lookup
            /// given a non-blank gateway id fails to match this entry.
            /// </summary>
            internal CwsAndPaymentGatewayInfo(CWS cws)
            {
                CWS = cws;
            }
            public CWS CWS { get; set;  }
            public string PaymentGatewayId { get; set; }
        }
        /// <summary>
        /// One entry per device serial number, with the default case-sensitive ordinal key
        /// comparison, so "a1" and "A1" are different readers. Handlers replace an entry by
        /// removing it and adding it again, because Add throws on an existing key.
        /// </summary>
        internal Dictionary<string, CwsAndPaymentGatewayInfo> m_transactionProcessMap = new Dictionary<string, CwsAndPaymentGatewayInfo>();

        /// <summary>
        /// Private, so the only instance comes from the Lazy behind Instance. Both control clients
        /// start with their parameterless constructors, and the port stays at its 9790 field value
        /// until a setter changes it.
        /// </summary>
        CWSTransactionWsManager()
        {
            m_localControlProcessWS = new CWS();
            m_remoteControlProcessWS = new CWS();
        }

        /// <summary>
        /// Restores the control clients and defaults after cleanup has set both clients to null.
        /// The certificate fingerprint and any per-reader map entries are left as they are.
        /// </summary>
        public void initialize()
        {
            m_localControlProcessWS = new CWS();
            m_remoteControlProcessWS = new CWS();
            m_rootCwsServerPort = 9790;
            m_cwsServerAddress = null;
        }

        /// <summary>
        /// Stops each per-reader client and empties the map under the lock, then stops and drops
        /// both control clients. Afterwards, start, stop and retrieve calls and the serial-less
        /// info fallbacks need initialize before they can run.
        /// </summary>
        public void cleanup()
        {
            lock (m_transactionProcessMapAccess)
            {
                foreach (KeyValuePair<String, CwsAndPaymentGatewayInfo> kvp in m_transactionProcessMap)
                {
                    // Entries may hold a null client, since CWS is a settable property, so each
                    // one is checked before Stop.
                    if (kvp.Value.CWS != null)
                    {
                        kvp.Value.CWS.Stop();
                    }
                }
                // The map is cleared only after the loop finishes, because changing a Dictionary
                // while it is being enumerated throws.
                m_transactionProcessMap.Clear();
            }
            // The control clients are not in the map, so they are stopped outside the lock; the
            // null checks let a second cleanup pass without calling Stop on null.
            if (m_localControlProcessWS != null)
            {
                m_localControlProcessWS.Stop();
                m_localControlProcessWS = null;
            }
            if (m_remoteControlProcessWS != null)
            {
                m_remoteControlProcessWS.Stop();
                m_remoteControlProcessWS = null;
            }
        }

        /// <summary>
        /// The fingerprint is always stored, even when the address is blank, and the remote client
        /// is rebuilt only for a non-blank address. For example, "  host  " is stored as "host" and
        /// a new remote client is built for it.
        /// </summary>
        public void setCwsServerAddress(String cwsServerAddress, String certificateFingerPrint)
        {
            m_certificateFingerPrint = certificateFingerPrint;
            if (!String.IsNullOrEmpty(cwsServerAddress))
            {
                m_cwsServerAddress = cwsServerAddress.Trim();
                // Catches input made only of spaces. "   " passes the first check, trims to "",
                // and leaves the old remote client in place. Later handlers treat the stored ""
                // like null and fall back to LOCAL_HOST.
                if (!String.IsNullOrEmpty(m_cwsServerAddress))
                {
                    // The last argument is null here, while per-reader clients pass their serial
                    // number, so this control client is not tied to any reader.
                    m_remoteControlProcessWS = new CWS(m_cwsServerAddress, m_rootCwsServerPort, m_certificateFingerPrint, null);
                }
            }
        }

        /// <summary>
        /// Passing the current port does nothing and keeps the existing clients. A new port
        /// rebuilds both control clients: the local one from the port alone, the remote one from
        /// the stored address and fingerprint.
        /// </summary>
        public void setRootCwsServerPort(int port)
        {
            if (m_rootCwsServerPort != port)
            {
                m_rootCwsServerPort = port;
                m_localControlProcessWS = new CWS(m_rootCwsServerPort);
                // m_cwsServerAddress may still be null here if no address was set, and it is
                // passed on unchanged. Calling setCwsServerAddress later rebuilds the remote
                // client again with this new port.
                m_remoteControlProcessWS = new CWS(m_cwsServerAddress, m_rootCwsServerPort, m_certificateFingerPrint, null);
            }
        }

        /// <summary>
        /// Returns whatever client the field currently holds. initialize, setRootCwsServerPort and
        /// cleanup replace or null it, so a reference read earlier can go stale.
        /// </summary>
        public CWS LocalCWS
        {
            get
            {
                return m_localControlProcessWS;
            }
        }

        /// <summary>
        /// Same as LocalCWS, for the remote control client; setCwsServerAddress also replaces this
        /// one.
        /// </summary>
        public CWS RemoteCWS
        {
            get
            {
                return m_remoteControlProcessWS;
            }
        }

        /// <summary>
        /// On success, registers a fresh client for the reader at the returned web service port,
        /// replacing any older entry. Then it forwards a copy of the result to the stored callback.
        /// Example: address null, port 8080, serial "A1" gives entry "A1" with a client for
        /// LOCAL_HOST:8080 and the stored fingerprint.
        /// </summary>
        private void StartTransactionProcessCompleteInternal(TransactionProcessResultInternal internalResult)
        {
            // Read once, so the address used for the map entry and the one reported to the caller
            // agree.
            String cwsAddress = m_cwsServerAddress;
            // Error text or a blank serial skips the map update, but the caller is still notified
            // below.
            if (String.IsNullOrWhiteSpace(internalResult.Error) && (internalResult != null) && (!String.IsNullOrWhiteSpace(internalResult.deviceSerialNumber)))
            {
                if (String.IsNullOrEmpty(cwsAddress))
                {
                    cwsAddress = CwsDefine.LOCAL_HOST;
                }
                lock (m_transactionProcessMapAccess)
                {
                    // Replacing an entry drops its PaymentGatewayId, so calls that pass a gateway
                    // id fail to match until OpenPaymentGateway runs again for this reader.
                    if (m_transactionProcessMap.ContainsKey(internalResult.deviceSerialNumber))
                    {
                        m_transactionProcessMap.Remove(internalResult.deviceSerialNumber);
                    }
                    m_transactionProcessMap.Add(internalResult.deviceSerialNumber, new CwsAndPaymentGatewayInfo(new CWS(cwsAddress, internalResult.transactionProcessWebServicePort, m_certificateFingerPrint, internalResult.deviceSerialNumber)));
                }
            }

            // The caller is notified on both success and failure. On failure, cwsServerAddress
            // carries the raw stored address, which may be null, because the LOCAL_HOST fallback
            // is applied only in the success branch.
            if (m_externalCallForStartTransactionProcessComplete != null)
            {
                TransactionProcessResult r = new TransactionProcessResult();
                r.Error = internalResult.Error;
                r.Completed = internalResult.Completed;
                r.StatusDetails = internalResult.StatusDetails;
                r.deviceSerialNumber = internalResult.deviceSerialNumber;
                r.deviceConnectionPort = internalResult.deviceConnectionPort;
                r.transactionProcessWebServicePort = internalResult.transactionProcessWebServicePort;
                r.cwsServerAddress = cwsAddress;
                m_externalCallForStartTransactionProcessComplete(r);
                // Cleared after the call, so a later completion does not reach this caller again
                // unless a new request stores a callback.
                m_externalCallForStartTransactionProcessComplete = null; // do not need this any more
            }
        }

        /// <summary>
        /// On success, removes the reader's entry. Later per-reader calls for that serial then
        /// report INVALID_REQUIRED_PARAMETER until a start or retrieve registers it again. The
        /// result is copied to the caller as in the start handler.
        /// </summary>
        private void StopTransactionProcessCompleteInternal(TransactionProcessResultInternal internalResult)
        {
            String cwsAddress = m_cwsServerAddress;
            if (String.IsNullOrWhiteSpace(internalResult.Error) && (internalResult != null) && (!String.IsNullOrWhiteSpace(internalResult.deviceSerialNumber)))
            {
                // Here the resolved address is used only for the reported result, since no client
                // is built on stop.
                if (String.IsNullOrEmpty(cwsAddress))
                {
                    cwsAddress = CwsDefine.LOCAL_HOST;
                }
                lock (m_transactionProcessMapAccess)
                {
                    if (m_transactionProcessMap.ContainsKey(internalResult.deviceSerialNumber))
                    {
                        m_transactionProcessMap.Remove(internalResult.deviceSerialNumber);
                    }
                }
            }

            if (m_externalCallForStopTransactionProcessComplete != null)
            {
                TransactionProcessResult r = new TransactionProcessResult();
                r.Error = internalResult.Error;
                r.Completed = internalResult.Completed;
                r.StatusDetails = internalResult.StatusDetails;
                r.deviceSerialNumber = internalResult.deviceSerialNumber;
                r.deviceConnectionPort = internalResult.deviceConnectionPort;
                r.transactionProcessWebServicePort = internalResult.transactionProcessWebServicePort;
                r.cwsServerAddress = cwsAddress;
                m_externalCallForStopTransactionProcessComplete(r);
                m_externalCallForStopTransactionProcessComplete = null; // do not need this any more
            }
        }

        /// <summary>
        /// On success with a non-empty list, builds a new client for each listed process at its
        /// reported port. It carries over the gateway id when the serial already had an entry.
        /// Example: "A1" held gateway "G7" and is now reported on port 9000, so the new "A1" client
        /// uses 9000 and keeps "G7".
        /// </summary>
        private void RetrieveTransactionProcessInfoCompleteInternal(TransactionProcessInfoResultInternal internalResult)
        {
            String cwsAddress = m_cwsServerAddress;
            // A null or empty process list leaves the map unchanged. Entries for serials missing
            // from a non-empty list are also kept, not removed.
            if (String.IsNullOrWhiteSpace(internalResult.Error) && (internalResult != null) && (internalResult.transactionProcessInfo != null) && (internalResult.transactionProcessInfo.Length > 0))
            {
                if (String.IsNullOrEmpty(cwsAddress))
                {
                    cwsAddress = CwsDefine.LOCAL_HOST;
                }
                lock (m_transactionProcessMapAccess)
                {
                    foreach (TransactionProcessResultInternal transactionProcessResult in internalResult.transactionProcessInfo)
                    {
                        CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = null;
                        if (m_transactionProcessMap.ContainsKey(transactionProcessResult.deviceSerialNumber))
                        {
                            // The old entry is read before it is removed, because its
                            // PaymentGatewayId is needed for the replacement built below.
                            m_transactionProcessMap.TryGetValue(transactionProcessResult.deviceSerialNumber, out cwsAndPaymentGatewayInfo);
                            m_transactionProcessMap.Remove(transactionProcessResult.deviceSerialNumber);
                        }
                        CwsAndPaymentGatewayInfo newCwsPaymentInfo = new CwsAndPaymentGatewayInfo(new CWS(cwsAddress, transactionProcessResult.transactionProcessWebServicePort, m_certificateFingerPrint, transactionProcessResult.deviceSerialNumber));
                        if (cwsAndPaymentGatewayInfo != null)
                        {
                            newCwsPaymentInfo.PaymentGatewayId = cwsAndPaymentGatewayInfo.PaymentGatewayId;
                        }
                        // If one serial appears twice in the list, the second pass finds the first
                        // pass's entry, keeps its gateway id and replaces it, so the last listed
                        // port wins.
                        m_transactionProcessMap.Add(transactionProcessResult.deviceSerialNumber, newCwsPaymentInfo);
                    }
                }
            }

            // The result array is built only for a non-empty list; otherwise
            // r.transactionProcessResult keeps its default. Each element gets only the serial, the
            // two ports and the resolved address.
            if (m_externalCallForRetrieveTransactionProcessInfoComplete != null)
            {
                TransactionProcessInfoResult r = new TransactionProcessInfoResult();
                r.Error = internalResult.Error;
                r.Completed = internalResult.Completed;
                r.StatusDetails = internalResult.StatusDetails;
                if ((internalResult != null) && (internalResult.transactionProcessInfo != null) && (internalResult.transactionProcessInfo.Length > 0))
                {
                    TransactionProcessResult[] transactionProcessResultInternal = new TransactionProcessResult[internalResult.transactionProcessInfo.Length];
                    // Index runs in step with the foreach, so element i of the result matches
                    // element i of transactionProcessInfo.
                    int index = 0;
                    foreach (TransactionProcessResultInternal transactionProcessResult in internalResult.transactionProcessInfo)
                    {
                        transactionProcessResultInternal[index] = new TransactionProcessResult()
                        {
                            deviceSerialNumber = transactionProcessResult.deviceSerialNumber,
                            deviceConnectionPort = transactionProcessResult.deviceConnectionPort,
                            transactionProcessWebServicePort = transactionProcessResult.transactionProcessWebServicePort,
                            cwsServerAddress = cwsAddress
                        };
                        ++index;
                    }
                    r.transactionProcessResult = transactionProcessResultInternal;
                }

                m_externalCallForRetrieveTransactionProcessInfoComplete(r);
                m_externalCallForRetrieveTransactionProcessInfoComplete = null; // do not need this any more
            }
        }

        /// <summary>
        /// Lazy&lt;T&gt; built with only a factory uses its default thread-safe mode, so the
        /// private constructor runs once even if several threads read Instance first.
        /// </summary>
        private static readonly Lazy<CWSTransactionWsManager> lazy =
            new Lazy<CWSTransactionWsManager>(() => new CWSTransactionWsManager());

        public static CWSTransactionWsManager Instance { get { return lazy.Value; } }

        /// <summary>
        /// Synchronous call. A blank serial gives MISSING_REQUIRED_PARAMETER and an unknown one
        /// gives INVALID_REQUIRED_PARAMETER. When the reader's client returns a non-blank
        /// paymentGatewayId, it is stored on the map entry so later gateway-checked calls match.
        /// The serial is written into the result on every path.
        /// </summary>
        public OpenPaymentGatewayResults OpenPaymentGateway(string deviceSerialNumber, OpenPaymentArgs opargs, NotifyCWSEvent ne)
        {
            OpenPaymentGatewayResults openPaymentGatewayResults = new OpenPaymentGatewayResults();
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = null;
                lock (m_transactionProcessMapAccess)
                {
                    // Only the lookup is under the lock; the client call and the id update below
                    // run after the lock is released.
                    m_transactionProcessMap.TryGetValue(deviceSerialNumber, out cwsAndPaymentGatewayInfo);
                }
                if (cwsAndPaymentGatewayInfo != null && cwsAndPaymentGatewayInfo.CWS != null)
                {
                    openPaymentGatewayResults = cwsAndPaymentGatewayInfo.CWS.OpenPaymentGateway(opargs, ne);
                    if (openPaymentGatewayResults != null && openPaymentGatewayResults.OpenPaymentData != null && !String.IsNullOrWhiteSpace(openPaymentGatewayResults.OpenPaymentData.paymentGatewayId))
                    {
                        // Only the newest id is kept. After a second open on the same reader,
                        // calls passing the first id no longer find a match.
                        cwsAndPaymentGatewayInfo.PaymentGatewayId = openPaymentGatewayResults.OpenPaymentData.paymentGatewayId;
                    }
                }
                else
                {
                    openPaymentGatewayResults.StatusDetails = "INVALID_REQUIRED_PARAMETER";
                }
            }
            else
            {
                openPaymentGatewayResults.StatusDetails = "MISSING_REQUIRED_PARAMETER";
            }
            openPaymentGatewayResults.deviceSerialNumber = deviceSerialNumber;
            return openPaymentGatewayResults;
        }

        /// <summary>
        /// Stores the caller's callback, then starts the asynchronous request with the internal
        /// handler, which updates the map before calling the stored callback. The store comes first
        /// because the handler reads the field when it runs. Returns the remote client's start
        /// result.
        /// </summary>
        public bool RetrieveTransactionProcessInfo(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne, RetrieveTransactionProcessInfoComplete sc)
        {
            m_externalCallForRetrieveTransactionProcessInfoComplete = sc;
            return (m_remoteControlProcessWS.RetrieveTransactionProcessInfoAsync(transactionProcessRequest, ne, RetrieveTransactionProcessInfoCompleteInternal));
        }

        /// <summary>
        /// Same callback-then-start order as RetrieveTransactionProcessInfo.
        /// StopTransactionProcessCompleteInternal removes the reader's entry on success.
        /// </summary>
        public bool StopTransactionProcess(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne, StopTransactionProcessInfoComplete sc)
        {
            m_externalCallForStopTransactionProcessComplete = sc;
            return (m_remoteControlProcessWS.StopTransactionProcessAsync(transactionProcessRequest, ne, StopTransactionProcessCompleteInternal));
        }

        /// <summary>
        /// Same order again. StartTransactionProcessCompleteInternal registers the per-reader
        /// client that every later reader operation depends on.
        /// </summary>
        public bool StartTransactionProcess(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne, StartTransactionProcessComplete sc)
        {
            m_externalCallForStartTransactionProcessComplete = sc;
            return (m_remoteControlProcessWS.StartTransactionProcessAsync(transactionProcessRequest, ne, StartTransactionProcessCompleteInternal));
        }

        /// <summary>
        /// Goes only to the local control client and passes the caller's callback straight through;
        /// no map lookup and no per-reader state is involved.
        /// </summary>
        public bool updateKeystoreInfo(UpdateKeystoreInfoRequest updateKeystoreInfoRequest, NotifyCWSEvent ne, UpdateKeystoreInfoComplete sc)
        {
            return m_localControlProcessWS.StartUpdateKeystoreInfoAsync(updateKeystoreInfoRequest, ne, sc);
        }

        /// <summary>
        /// Pattern shared by the per-reader methods. A blank serial returns false and never calls
        /// the delegate. An unknown serial calls the delegate at once with an invalid-parameter
        /// result and returns false. A found reader returns its client's start result, with
        /// completion reported later through the delegate.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartConfigureCardReaderConnection(String deviceSerialNumber, CardReaderConnection args, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<ConfigureCardReaderConnectionResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                // Passing null as the gateway id skips the id comparison in the lookup, so any
                // registered client for this serial is used.
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartConfigureCardReaderConnection(args, ne, completionDelegate);
                }
                else
                {
                    // The delegate runs on the calling thread before this method returns. The
                    // result has Completed true, StatusDetails INVALID_REQUIRED_PARAMETER and the
                    // serial echoed back.
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<ConfigureCardReaderConnectionResults>(deviceSerialNumber));
                }
            }
            return success;
        }


        /// <summary>
        /// No gateway id is compared for receipts, so any registered serial is enough. On the
        /// not-found path, the two-argument PaymentTransactionComplete delegate gets null as its
        /// second argument.
        /// </summary>
        public Boolean StartEmailPaymentReceipt(string deviceSerialNumber, EmailPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartEmailPaymentReceipt(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// Same routing and not-found handling as the email receipt; only the argument type passed
        /// to the reader's client differs.
        /// </summary>
        public Boolean StartSMSPaymentReceipt(string deviceSerialNumber, SMSPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSMSPaymentReceipt(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// Same routing as the other receipt methods, with PrintPaymentArgs forwarded unchanged.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartPrintPaymentReceipt(string deviceSerialNumber, PrintPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartPrintPaymentReceipt(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// text and base64 are forwarded as given, with no checks here. The not-found result is
        /// PrintReceiptResults through a one-argument delegate, unlike the payment receipt methods.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartPrintReceipt(string deviceSerialNumber,
                                         string text,
                                         string base64,
                                         NotifyCWSEvent ne,
                                         PrintReceiptComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartPrintReceipt(text, base64, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PrintReceiptResults>(deviceSerialNumber));
                }
            }
            return success;
        }
    

        
        /// <summary>
        /// Uses the payment delegate, but the lookup passes null, so no gateway id is compared.
        /// StartPaymentTransaction, by contrast, checks the id carried in its arguments.
        /// </summary>
        public Boolean StartExtraChargeCalculation(string deviceSerialNumber, CalculateExtraChargeArgs pargs, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartExtraChargeCalculation(pargs, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }


        /// <summary>
        /// Takes the same PrintPaymentArgs type as StartPrintPaymentReceipt, but calls the client's
        /// file receipt operation.
        /// </summary>
        public Boolean StartFilePaymentReceipt(string deviceSerialNumber, PrintPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartFilePaymentReceipt(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// overrideCvmOptions is forwarded unchanged; the not-found result type is
        /// OverrideCvmOptionsResults.
        /// </summary>
        public Boolean StartOverrideCvmOptions(String deviceSerialNumber, OverrideCvmOptions overrideCvmOptions, NotifyCWSEvent ne, OverrideCvmOptionsComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartOverrideCvmOptions(overrideCvmOptions, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<OverrideCvmOptionsResults>(deviceSerialNumber));
                }
            }
            return success;
        }


        /// <summary>
        /// debitPreferences is forwarded unchanged; only the serial selects the client.
        /// </summary>
        public Boolean StartOverrideDebitNetworkPreferences(String deviceSerialNumber, OverrideDebitNetworkPreferences debitPreferences, NotifyCWSEvent ne, OverrideDebitNetworkPreferencesComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartOverrideDebitNetworkPreferences(debitPreferences, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<OverrideDebitNetworkPreferencesResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// The not-found result is built as OverrideLanguageResults, the type this completion
        /// delegate takes.
        /// </summary>
        public Boolean StartOverrideDefaultTerminalLanguage(string deviceSerialNumber, OverrideDefaultTerminalLanguage langInfo, NotifyCWSEvent ne, OverrideDefaultTerminalLanguageComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartOverrideDefaultTerminalLanguage(langInfo, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<OverrideLanguageResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Even a reader search needs a registered serial: a blank serial returns false without
        /// calling the delegate, and an unregistered one gets the invalid-parameter result.
        /// </summary>
        public Boolean StartReaderSearch(String deviceSerialNumber, CardReaderSearchArgs args, NotifyCWSEvent ne, ReaderSearchComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartReaderSearch(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<ReaderSearchResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// amount, currency and txnType are plain strings forwarded unparsed, so formatting rules
        /// are left to the reader's client; resetCardReader is forwarded with them.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartAmountConf(String deviceSerialNumber, 
                                       String amount, 
                                       String currency, 
                                       String txnType, 
                                       Boolean resetCardReader, 
                                       NotifyCWSEvent ne, 
                                       OnDemandCardReaderOperationComplete<AmountConfResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartAmountConf(amount, 
                                                                           currency, 
                                                                           txnType, 
                                                                           resetCardReader, 
                                                                           ne, 
                                                                           completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<AmountConfResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Takes no arguments beyond the serial; the delegate's generic type fixes the not-found
        /// result as DeviceStatusResults.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartDeviceStatus(String deviceSerialNumber, 
                                         NotifyCWSEvent ne, 
                                         OnDemandCardReaderOperationComplete<DeviceStatusResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartDeviceStatus(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<DeviceStatusResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// timeZone is forwarded as given; its format is not checked here.
        /// </summary>
        public Boolean StartSetTimeZoneOnCardReader(String deviceSerialNumber, 
                                                   String timeZone, 
                                                   NotifyCWSEvent ne, 
                                                   OnDemandCardReaderOperationComplete<SetTimeZoneOnCardReaderResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetTimeZoneOnCardReader(timeZone, 
                                                                                        ne, 
                                                                                        completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetTimeZoneOnCardReaderResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// bmsStartTime and bmsDuration are forwarded unchanged, with no range check on the
        /// duration here.
        /// </summary>
        public Boolean StartSetTmsUpdateCheckTimeWindowOnCardReader(String deviceSerialNumber, 
                                                                   String bmsStartTime, 
                                                                   int bmsDuration,
                                                                   NotifyCWSEvent ne, 
                                                                   OnDemandCardReaderOperationComplete<SetTmsUpdateCheckTimeWindowOnCardReaderResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetTmsUpdateCheckTimeWindowOnCardReader(bmsStartTime, 
                                                                                                        bmsDuration, 
                                                                                                        ne, 
                                                                                                        completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetTmsUpdateCheckTimeWindowOnCardReaderResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// volume is a string and is forwarded unconverted.
        /// </summary>
        public Boolean StartSetVolumeOnCardReader(string deviceSerialNumber,
                                                  string volume,
                                                  NotifyCWSEvent ne,
                                                  OnDemandCardReaderOperationComplete<SetVolumeOnCardReaderResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetVolumeOnCardReader(volume, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetVolumeOnCardReaderResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Read-only counterpart of StartSetVolumeOnCardReader, with the same lookup and not-found
        /// handling.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartGetCardReaderVolume(String deviceSerialNumber, 
                                                NotifyCWSEvent ne, 
                                                OnDemandCardReaderOperationComplete<GetCardReaderVolumeResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartGetCardReaderVolume(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<GetCardReaderVolumeResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// The Time value is forwarded unchanged to the reader's client.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartSetDailyRebootTime(String deviceSerialNumber, 
                                               Time time, 
                                               NotifyCWSEvent ne, 
                                               OnDemandCardReaderOperationComplete<SetDailyRebootTimeResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetDailyRebootTime(time, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetDailyRebootTimeResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Read counterpart of StartSetDailyRebootTime.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartGetDailyRebootTime(String deviceSerialNumber, 
                                               NotifyCWSEvent ne, 
                                               OnDemandCardReaderOperationComplete<GetDailyRebootTimeResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartGetDailyRebootTime(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<GetDailyRebootTimeResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Routed like the other reader commands; an unregistered serial never reaches any client.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartReboot(String deviceSerialNumber, 
                                              NotifyCWSEvent ne, 
                                              OnDemandCardReaderOperationComplete<RebootResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartReboot(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<RebootResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Same shape as StartReboot, with ResetResults as the not-found type.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartReset(String deviceSerialNumber, 
                                              NotifyCWSEvent ne, 
                                              OnDemandCardReaderOperationComplete<ResetResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartReset(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<ResetResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// The configuration list is forwarded as given; a null or empty list is not checked here.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "6.3.0")]
        public Boolean StartClearLorberioConfigurations(String deviceSerialNumber,
                                                      List<LorberioConfigurationType> lorberioConfigurations,
                                                      NotifyCWSEvent ne, 
                                                      OnDemandCardReaderOperationComplete<ClearLorberioConfigurationsOnCardReaderResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartClearLorberioConfigurations(lorberioConfigurations, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<ClearLorberioConfigurationsOnCardReaderResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Needs only the serial; the entered value arrives later through PhoneEntryResults.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartPhoneEntry(string deviceSerialNumber,
                                       NotifyCWSEvent ne,
                                       OnDemandCardReaderOperationComplete<PhoneEntryResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartPhoneEntry(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PhoneEntryResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Uses its own GetDeviceConfigComplete delegate rather than the generic on-demand one, but
        /// the routing is the same.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartGetDeviceConfig(string deviceSerialNumber, 
                                                  NotifyCWSEvent ne, 
                                                  GetDeviceConfigComplete completionDelegate)
         {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartGetDeviceConfig(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<GetDeviceConfigResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// args is forwarded unchanged to the reader's client.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartSetDeviceConfig(string deviceSerialNumber, 
                                                  DeviceConfigArgs args, 
                                                  NotifyCWSEvent ne, 
                                                  SetDeviceConfigComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetDeviceConfig(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetDeviceConfigResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// The configuration object is passed through unchanged; only the serial selects the
        /// client.
        /// </summary>
        public Boolean StartSetTerminalCardholderInputMode(String deviceSerialNumber, 
                                                          TerminalCardholderInputModeConfiguration terminalCardholderInputModeConfiguration, 
                                                          NotifyCWSEvent ne,
                                                          SetTerminalCardholderInputModeConfigurationComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetTerminalCardholderInputMode(terminalCardholderInputModeConfiguration, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetTerminalCardholderInputModeConfigurationResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Same routing as the cardholder input mode setter, with a different configuration type.
        /// </summary>
        public Boolean StartSetTerminalDeviceConfiguration(String deviceSerialNumber,
                                                          TerminalDeviceConfiguration terminalDeviceConfiguration, 
                                                          NotifyCWSEvent ne,
                                                          SetTerminalDeviceConfigurationComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetTerminalDeviceConfiguration(terminalDeviceConfiguration, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetTerminalDeviceConfigurationResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// laneNumber is a string forwarded as given.
        /// </summary>
        public Boolean StartSetTransactionLaneNumber(String deviceSerialNumber, String laneNumber, NotifyCWSEvent ne, SetTransactionLaneNumberComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSetTransactionLaneNumber(laneNumber, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetTransactionLaneNumberResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// args is forwarded unchanged; card data arrives through CardReadResults.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartCardRead(String deviceSerialNumber, CardReadArgs args, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<CardReadResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartCardRead(args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<CardReadResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// maskedPan is forwarded as given to the reader's client.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartPinEntry(String deviceSerialNumber,
                                     String maskedPan,
                                     NotifyCWSEvent ne,
                                     OnDemandCardReaderOperationComplete<PinEntryResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartPinEntry(maskedPan, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PinEntryResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Needs only the serial; the capture result arrives through SigCaptureResults.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartSigCapture(String deviceSerialNumber,
                                       NotifyCWSEvent ne,
                                       OnDemandCardReaderOperationComplete<SigCaptureResults> completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartSigCapture(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SigCaptureResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// ts_args is forwarded unchanged; results arrive through TransactionSearchComplete.
        /// </summary>
        public Boolean StartTransactionSearch(String deviceSerialNumber, TransactionSearchArgs ts_args, NotifyCWSEvent ne, TransactionSearchComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartTransactionSearch(ts_args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<TransactionSearchResults>(deviceSerialNumber));
                }
            }
            return success;
        }

        /// <summary>
        /// Uses the payment delegate, so the not-found call passes null as the second argument; no
        /// gateway id is compared.
        /// </summary>
        public Boolean StartTLVUpdate(String deviceSerialNumber, TLVArgs ts_args, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartTLVUpdate(ts_args, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// The gateway id is checked in the lookup. A blank id matches on serial alone, and a
        /// non-blank id must equal the stored one. Example: stored "G7", passed "G8" gives the
        /// invalid-parameter result.
        /// </summary>
        public Boolean StartValidateAccount(string deviceSerialNumber, string paymentGatewayId, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartValidateAccount(paymentGatewayId, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

          /// <summary>
          /// Same gateway-checked lookup as StartValidateAccount; the passed id is what gets
          /// forwarded to the client.
          /// </summary>
          public Boolean StartValidateBmsCredentials(string deviceSerialNumber, string paymentGatewayId, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartValidateBmsCredentials(paymentGatewayId, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }


        /// <summary>
        /// Unlike most reader methods, a blank serial falls back to the local control client. That
        /// call's return value is not used, so this path always returns false. Only the
        /// found-reader path returns the client's start result.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartApiInfo(string deviceSerialNumber,
                                    NotifyCWSEvent ne,
                                    ApiInfoComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartApiInfo(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<ApiInfoResults>(deviceSerialNumber));
                }
            }
            else
            {
                // Runs on the local control client, which is null after cleanup until initialize.
                m_localControlProcessWS.StartApiInfo(ne, completionDelegate);
            }
    
            return false;
        }

        /// <summary>
        /// Same local fallback and return behaviour as StartApiInfo.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartEnvironmentInfo(string deviceSerialNumber,
                                   NotifyCWSEvent ne,
                                   EnvironmentInfoComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartEnvironmentInfo(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<EnvironmentInfoResults>(deviceSerialNumber));
                }
            }
            else
            {
                m_localControlProcessWS.StartEnvironmentInfo(ne, completionDelegate);
            }
            return false;
        }

        /// <summary>
        /// Same pattern: the found reader's result is returned, and the serial-less local call
        /// still returns false.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartGetCwsLogLevel(string deviceSerialNumber,
                                      NotifyCWSEvent ne,
                                      GetCwsLogLevelComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartGetCwsLogLevel(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<GetCwsLogLevelResults>(deviceSerialNumber));
                }
            }
            else
            {
                m_localControlProcessWS.StartGetCwsLogLevel(ne, completionDelegate);
            }
            return false;
        }

        /// <summary>
        /// logLevel is forwarded unchanged on both paths: to the reader's client or, without a
        /// serial, to the local control client.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartSetCwsLogLevel(string deviceSerialNumber,
                                           string logLevel,        
                                           NotifyCWSEvent ne,
                                           SetCwsLogLevelComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartSetCwsLogLevel(logLevel, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<SetCwsLogLevelResults>(deviceSerialNumber));
                }
            }
            else
            {
                m_localControlProcessWS.StartSetCwsLogLevel(logLevel, ne, completionDelegate);
            }
            return false;
        }

        /// <summary>
        /// No local fallback here. A blank serial returns false and the delegate is never called.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartPrinterInfo(string deviceSerialNumber,
                                        NotifyCWSEvent ne,
                                        PrinterInfoComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartPrinterInfo(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PrinterInfoResults>(deviceSerialNumber));
                }
            }
          return false;
        }

        /// <summary>
        /// Has the local fallback, like StartApiInfo.
        /// </summary>
        public Boolean StartVersionInfo(string deviceSerialNumber,
                                        NotifyCWSEvent ne,
                                        VersionInfoComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartVersionInfo(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<VersionInfoResults>(deviceSerialNumber));
                }
            }
            else
            {
                m_localControlProcessWS.StartVersionInfo(ne, completionDelegate);
            }
            return false;
        }

        /// <summary>
        /// No local fallback, like StartPrinterInfo; a blank serial returns false without calling
        /// the delegate.
        /// </summary>
        [CsdkChange(CsdkChange.Type.Add, "5.7.0")]
        public Boolean StartCardReaderInfo(string deviceSerialNumber,
                                           NotifyCWSEvent ne,
                                           CardReaderInfoComplete completionDelegate)
        {
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, null);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    return cwsAndPaymentGatewayInfo.CWS.StartCardReaderInfo(ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<CardReaderInfoResults>(deviceSerialNumber));
                }
            }
            return false;
        }


        /// <summary>
        /// The lookup uses paymentGatwayId, but the client receives the gateway id stored on the
        /// entry. With a blank argument, the stored id, which may be null, is sent; a non-blank
        /// argument reaches here only when it equals the stored one.
        /// </summary>
        public Boolean StartCancelPaymentTransaction(string deviceSerialNumber, string paymentGatwayId, string chanId, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatwayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartCancelPaymentTransaction(cwsAndPaymentGatewayInfo.PaymentGatewayId, chanId, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// Forwards the caller's paymentGatewayId itself, not the stored one, along with chanId and
        /// requiredInfo.
        /// </summary>
        public Boolean StartContinuePaymentTransaction(string deviceSerialNumber, string paymentGatewayId, string chanId, Dictionary<string, string> requiredInfo, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartContinuePaymentTransaction(paymentGatewayId, chanId, requiredInfo, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }


        /// <summary>
        /// Same gateway-checked routing as StartContinuePaymentTransaction;
        /// handleBinLookupResultInfo is forwarded unchanged.
        /// </summary>
        public Boolean StartHandleBinLookupResult(string deviceSerialNumber, string paymentGatewayId, string chanId, HandleBinLookupResultInfo handleBinLookupResultInfo, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartHandleBinLookupResult(paymentGatewayId, chanId, handleBinLookupResultInfo, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// The refund goes only to the reader whose stored gateway id matches a non-blank
        /// paymentGatewayId; all refund details are forwarded unchanged.
        /// </summary>
        public Boolean StartLinkedRefund(string deviceSerialNumber, string paymentGatewayId, string origTransId, string tenderType, string cardType, Money amount, string note, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartLinkedRefund(paymentGatewayId, origTransId, tenderType, cardType, amount, note, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// The gateway id for the lookup is read from pargs.paymentGatewayId, and pargs is
        /// forwarded whole to the reader's client.
        /// </summary>
        public Boolean StartPaymentTransaction(string deviceSerialNumber, PaymentArgs pargs, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, pargs.paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartPaymentTransaction(pargs, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// Gateway-checked like the other follow-up payment calls; tipAmount and
        /// verifyTipAdjustByIssuer are forwarded unchanged.
        /// </summary>
        public Boolean StartTipAdjust(string deviceSerialNumber, string paymentGatewayId, string origTransId, Money tipAmount, bool verifyTipAdjustByIssuer, NotifyCWSEvent ne, PaymentTransactionComplete completionDelegate)
        {
            Boolean success = false;
            if (!String.IsNullOrWhiteSpace(deviceSerialNumber))
            {
                CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = getCwsProcessInfoForDeviceSerialNumber(deviceSerialNumber, paymentGatewayId);
                if (cwsAndPaymentGatewayInfo != null)
                {
                    success = cwsAndPaymentGatewayInfo.CWS.StartTipAdjust(paymentGatewayId, origTransId, tipAmount, verifyTipAdjustByIssuer, ne, completionDelegate);
                }
                else
                {
                    completionDelegate(MakeCouldNotFindMatchingCwsInstanceResult<PaymentTransactionResults>(deviceSerialNumber), null);
                }
            }
            return success;
        }

        /// <summary>
        /// Shared lookup for all reader methods. It returns null when the serial is unknown or its
        /// client is null, or when a non-blank gateway id differs from the stored one. The lock
        /// covers only the map read, so the returned entry is used after the lock is released.
        /// </summary>
        internal CwsAndPaymentGatewayInfo getCwsProcessInfoForDeviceSerialNumber(string deviceSerialNumber, string paymentGatewayId)
        {
            CwsAndPaymentGatewayInfo cwsAndPaymentGatewayInfo = null;
            lock (m_transactionProcessMapAccess)
            {
                m_transactionProcessMap.TryGetValue(deviceSerialNumber, out cwsAndPaymentGatewayInfo);
            }
            if (cwsAndPaymentGatewayInfo == null || cwsAndPaymentGatewayInfo.CWS == null)
            {
                return null;
            }

            // A blank gateway id skips this check. string.CompareTo(null) is non-zero, so a
            // non-blank id never matches an entry whose PaymentGatewayId is still null.
            if (!String.IsNullOrWhiteSpace(paymentGatewayId) && paymentGatewayId.CompareTo(cwsAndPaymentGatewayInfo.PaymentGatewayId) != 0)
            {
                return null;
            }
            return cwsAndPaymentGatewayInfo;
        }

        /// <summary>
        /// Builds the result for the not-found path with Completed true, the shared
        /// invalid-parameter status and the echoed serial. The new() and CwsResultBase constraints
        /// let one helper serve every result type.
        /// </summary>
        private T MakeCouldNotFindMatchingCwsInstanceResult<T>(string deviceSerialNumber) where T : CwsResultBase, new()
        {
            T retValue = new T();
            retValue.Completed = true;
            retValue.StatusDetails = INVALID_REQUIRED_PARAMETER;
            retValue.deviceSerialNumber = deviceSerialNumber;
            return retValue;
        }
    }
}
