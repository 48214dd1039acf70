/*
 * Exposes each command of the local payment service as a pair of methods: a Start form that takes
 * a completion delegate and returns what the request object's ProcessAsync returns, and a blocking
 * form that returns what Process returns. Start launches one worker thread that takes queued
 * request objects in order, records the one in flight for Cancel and the receipt-print controls,
 * and drives it through PollUntilComplete. That loop posts the first JSON request, then sleeps and
 * posts status queries that point back to the first request id until the request's parser reports
 * it is finished or the optional time limit produces a synthetic error reply. Reboot, reset and
 * clearing configurations run on their own threads outside the queue. Web and null-argument
 * failures during a post become the same completed-reply JSON shape, so the parser handles them
 * like any server answer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using System.Net;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace CWSWrapper
{
    /// <summary>
    /// One instance owns one queue, one worker thread and one endpoint URI, and each request object
    /// it builds is given this instance. PollUntilComplete is the only place in this class that
    /// posts to the server.
    /// </summary>
    public class CWS
    {
        /// <summary>
        /// Every id from CreateRequestId starts with this prefix, followed by a new GUID.
        /// </summary>
        private readonly string WRAPPER_REQUEST_ID_PREFIX = "CwsWrapper-";
        private readonly string LOCAL_HOST                = "localhost";
        private readonly string URI_TEMPLATE              = "https://{0}:{1}/rest/command";
        /// <summary>
        /// The format arguments are the top-level status text, a millisecond timestamp and the
        /// event text, and the doubled braces are literal braces for String.Format. The completed
        /// flag is always true, so any parser that reads this reply sees a finished request.
        /// </summary>
        private readonly string ERROR_JSON                = "{{ \"statusDetails\":\"{0}\",\"eventQueue\":[{{\"timeStamp\":\"{1}\",\"statusDetails\":\"{2}\"}}],\"completed\":true}}";
        /// <summary>
        /// Null until Start runs. CheckStarted treats null as "not started", and Stop sets it back
        /// to null.
        /// </summary>
        protected BlockingCollection<RestApiInterface> m_Queue = null;
        protected Thread m_HttpThread = null;
        protected string m_host       = null;
        protected string m_certificateFingerPrint = null;
        protected string m_URI        = null;
        private string m_deviceSerialNumber = null;
        /// <summary>
        /// Milliseconds slept before each status poll. The same amount is added to the elapsed
        /// total on each pass.
        /// </summary>
        protected int m_WaitMillis    = 750;     
        /// <summary>
        /// The value -1 turns off the time limit in PollUntilComplete. Any other value is compared
        /// against summed sleep time only, never against time spent inside HTTP calls.
        /// </summary>
        protected int m_MaxWaitMills  = -1;
        /// <summary>
        /// The request the queue worker is polling now, read and written only under lock(this). It
        /// is null while the worker is idle or blocked waiting for work.
        /// </summary>
        protected RestApiInterface m_ExecutingRest = null;
        /// <summary>
        /// Set only when Start receives a log file, so Stop knows whether there is a listener to
        /// remove and close.
        /// </summary>
        private TextWriterTraceListener myTraceListener = null;

        /// <summary>
        /// Uses service port 9790 on the local host.
        /// </summary>
        public CWS() : this(9790)
        {
        }
        /// <summary>
        /// Fingerprint and serial number stay null. No certificate callback is installed, and the
        /// Start forms pass a null serial.
        /// </summary>
        public CWS(int serverPort) : this(CwsDefine.LOCAL_HOST, serverPort, null, null)
        {
        }

        /// <summary>
        /// Connects to the given host on port 9790 and pins its certificate to the given
        /// fingerprint.
        /// </summary>
        internal CWS(string host, string certificateFingerPrint) : this(host, 9790, certificateFingerPrint, null)
        {
        }

        /// <summary>
        /// The URI is built once here. Setting Host later does not rebuild it, so URL must also be
        /// set to reach a different endpoint.
        /// </summary>
        internal CWS(string host, int serverPort, string certificateFingerPrint, string deviceSerialNumber)
        {
            m_host         = host;
            // A null, empty or whitespace host falls back to the local host name.
            if(String.IsNullOrWhiteSpace(m_host))
                m_host     = LOCAL_HOST;

            m_certificateFingerPrint = certificateFingerPrint;
            m_URI          = String.Format(URI_TEMPLATE, m_host, serverPort);
            // Passed by the Start forms. Most blocking forms pass null instead; OpenPaymentGateway
            // and ClearLorberioConfigurations are the exceptions.
            m_deviceSerialNumber  = deviceSerialNumber;
        }

        /// <summary>
        /// Logs the current epoch milliseconds, then converts that string back to a DateTime and
        /// logs it in local time. This runs both conversion helpers in one round trip.
        /// </summary>
        private void time_test()
        {
            long now        = CurrentTimeMillis();
            String nowStr   = now.ToString();
            Logger.Info(String.Format("now {0}", nowStr));
            DateTime nowTime=JavaLongToDateTime(nowStr);
            Logger.Info(nowTime.ToLocalTime().ToString());
        }

        /// <summary>
        /// The Unix epoch in UTC, used as the base for CurrentTimeMillis.
        /// </summary>
        static readonly DateTime Jan1st1970 = new DateTime
                (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC. The cast drops any fraction, so 1.5 seconds
        /// past the epoch gives 1500.
        /// </summary>
        public static long CurrentTimeMillis()
        {
            return (long)(DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
        }

        /// <summary>
        /// Parses a decimal millisecond string with long.Parse. Text that is not a number, or is
        /// out of range for a long, throws before any conversion happens.
        /// </summary>
        public static DateTime JavaLongToDateTime(string datelong)
        {
            return JavaLongToDateTime(long.Parse(datelong));
        }

        /// <summary>
        /// Adds the milliseconds to the epoch. For example, 86400000 yields the epoch plus exactly
        /// one day. The base already has UTC kind, so ToUniversalTime returns the same instant.
        /// </summary>
        public static DateTime JavaLongToDateTime(long javaLong)
        {
            TimeSpan span = TimeSpan.FromMilliseconds(javaLong);
            DateTime beginning = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return beginning.Add(span).ToUniversalTime();
        }

        /// <summary>
        /// Changing this affects only the host name that the certificate callback checks. The URI
        /// keeps the host it was built with.
        /// </summary>
        public string Host
        {
            get { return m_host; }
            set { m_host = value; }
        }

        /// <summary>
        /// Replaces the full endpoint used by every later post, including status polls of a loop
        /// that is already running.
        /// </summary>
        public string URL
        {
            get { return m_URI; }
            set { m_URI = value; }
        }

        /// <summary>
        /// Poll interval in milliseconds. The loop reads it on every pass, so a change also affects
        /// loops already running.
        /// </summary>
        public int DelayMillis
        {
            get { return m_WaitMillis; }
            set { m_WaitMillis = value; }
        }

        /// <summary>
        /// -1 means wait without limit. See PollUntilComplete for how the elapsed time is counted
        /// against this value.
        /// </summary>
        public int MaxWaitMillis
        {
            get { return m_MaxWaitMills; }
            set { m_MaxWaitMills = value; }
        }

        /// <summary>
        /// Returns the same file version string as GetProductVersion.
        /// </summary>
        public string GetVersion()
        {
            return GetProductVersion();
        }

        /// <summary>
        /// Must run before any queued request can be processed. A null logFile skips file logging,
        /// but the log level is still applied.
        /// </summary>
        public void Start(string logFile, int level)
        {
            if (null != logFile)
            {
                // Trace.Listeners is shared by the whole process, so this listener receives every
                // Trace write until Stop removes it.
                myTraceListener = new MaskedTraceListener(logFile);
                Trace.Listeners.Add(myTraceListener);
            }
            Logger.setLogLevel(level);            
            // Created before the thread starts, because HttpThread reads m_Queue as soon as it
            // runs.
            m_Queue        = new BlockingCollection<RestApiInterface>();
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // Stop completes the queue and the loop ends.
            m_HttpThread   = new Thread(HttpThread);
            m_HttpThread.Start();
            Logger.Info("Wrapper Start exits");
            Logger.Info(String.Format("CWSWrapper version {0}",GetProductVersion()));
        }

        /// <summary>
        /// If Start never ran, the queue part is skipped, but the logging cleanup still runs.
        /// </summary>
        public void Stop()
        {
            if (null != m_Queue)
            {
                // After CompleteAdding, Take still hands out the requests already waiting. Once
                // the queue is both completed and empty, the worker's loop ends.
                m_Queue.CompleteAdding();
                // Blocks the caller until the worker has polled every remaining request to
                // completion. With no time limit, this lasts as long as the service takes.
                m_HttpThread.Join();
                m_HttpThread = null;
                m_Queue      = null;
            }
            Logger.Info("Wrapper Stop exits");
            // Flushed before the listener is removed, so buffered log lines reach the file.
            Trace.Flush();
            if(null != myTraceListener)
            {
                Trace.Listeners.Remove(myTraceListener);
                myTraceListener.Close();
                myTraceListener      = null;
            }
        }
            
        /// <summary>
        /// Requires Start or CheckStarted to have run, because m_Queue is null before that. The
        /// request goes behind anything already waiting.
        /// </summary>
        public void QueueRest(RestApiInterface rest)
        {
            m_Queue.Add(rest);
        }

        /// <summary>
        /// Adds the request only if the worker is not polling anything at this moment. Requests
        /// already waiting in the queue are not counted. A false return means nothing was added.
        /// </summary>
        public bool QueueRestCond(RestApiInterface rest)
        {
            if (null == GetExecutingRest())
            {
                m_Queue.Add(rest);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the worker on the first command if Start was never called, using a fixed log path
        /// and log level 4. Every public command calls this first, except the three bypass-thread
        /// Start forms.
        /// </summary>
        protected void CheckStarted()
        {
            if (null == m_Queue)
            {
                Start(@"c:\code\cwswrapper.log", 4);
            }
        }

        /// <summary>
        /// Like every Start form below, this passes the stored device serial number and returns the
        /// request's ProcessAsync result. The blocking twin passes null for the serial and returns
        /// the Process result.
        /// </summary>
        public bool StartPrinterInfo(NotifyCWSEvent ne, PrinterInfoComplete sc)
        {
            CheckStarted();
            var rest = new PrinterInfoRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(sc);
        }

        public PrinterInfoResults PrinterInfo(NotifyCWSEvent ne)
        {
            CheckStarted();
            // Same request class as the Start form, but with a null serial.
            var rest = new PrinterInfoRest(this, null, ne);
            return rest.Process();
        }

        public bool StartCardReaderInfo(NotifyCWSEvent ne, CardReaderInfoComplete completionDelegate)
        {
            CheckStarted();
            var rest = new CardReaderInfoRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public CardReaderInfoResults CardReaderInfo(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new CardReaderInfoRest(this, null, ne);
            return rest.Process();
        }

        public bool StartApiInfo(NotifyCWSEvent ne, ApiInfoComplete completionDelegate)
        {
            CheckStarted();
            var rest = new ApiInfoRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public ApiInfoResults ApiInfo(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new ApiInfoRest(this, null, ne);
            return rest.Process();
        }

        public bool StartEnvironmentInfo(NotifyCWSEvent ne, EnvironmentInfoComplete completionDelegate)
        {
            CheckStarted();
            var rest = new EnvironmentInfoRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public EnvironmentInfoResults EnvironmentInfo(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new EnvironmentInfoRest(this, null, ne);
            return rest.Process();
        }

        public bool StartVersionInfo(NotifyCWSEvent ne, VersionInfoComplete completionDelegate)
        {
            CheckStarted();
            var rest = new VersionInfoRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public VersionInfoResults VersionInfo(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new VersionInfoRest(this, null, ne);
            return rest.Process();
        }

        /// <summary>
        /// Reads the next card presented by the user.
        /// </summary>
        /// <param name="args">CardReadArgs.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <param name="completionDelegate">OnDemandCardReaderOperationComplete.</param>
        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartCardRead(CardReadArgs args, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<CardReadResults> completionDelegate)
        {
            // CardReadRest takes the serial first and this instance third, an order that differs
            // from PrinterInfoRest. Keep the order when adding arguments.
            CheckStarted();
            var rest = new CardReadRest(m_deviceSerialNumber, args, this, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        /// <summary>
        /// Reads the next card presented by the user.
        /// </summary>
        /// <param name="args">CardReadArgs.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <returns>CardReadResults.</returns>
        /// <since>5.7.0</since>
        public CardReadResults CardRead(CardReadArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new CardReadRest(null, args, this, ne);
            return rest.Process();
        }

        public bool StartSetDeviceConfig(DeviceConfigArgs args, NotifyCWSEvent ne, SetDeviceConfigComplete sc)
        {
            CheckStarted();
            // SetDeviceConfigRest puts the serial before the arguments, while GetDeviceConfigRest
            // below puts this instance first.
            var rest = new SetDeviceConfigRest(m_deviceSerialNumber, args, this, ne);
            return rest.ProcessAsync(sc);
        }

        public SetDeviceConfigResults SetDeviceConfig(DeviceConfigArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetDeviceConfigRest(null, args, this, ne);
            return rest.Process();
        }

        public bool StartGetDeviceConfig(NotifyCWSEvent ne, GetDeviceConfigComplete sc)
        {
            CheckStarted();
            var rest = new GetDeviceConfigRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(sc);
        }

        public GetDeviceConfigResults GetDeviceConfig(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new GetDeviceConfigRest(this, null, ne);
            return rest.Process();
        }

        /// <summary>
        /// Collects PIN on the connected card reader.
        /// </summary>
        /// <param name="maskedPan">Masked primary account number.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <param name="completionDelegate">OnDemandCardReaderOperationComplete.</param>
        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartPinEntry(string maskedPan, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<PinEntryResults> completionDelegate)
        {
            CheckStarted();
            // The masked PAN is handed to the request object exactly as given.
            var rest = new PinEntryRest(this, m_deviceSerialNumber, maskedPan, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        /// <summary>
        /// Collects PIN on the connected card reader.
        /// </summary>
        /// <param name="maskedPan">Masked primary account number.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <returns>PinEntryResults.</returns>
        /// <since>5.7.0</since>
        public PinEntryResults PinEntry(string maskedPan, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PinEntryRest(this, null, maskedPan, ne);
            return rest.Process();
        }

        /// <summary>
        /// Prompts cardholder to enter a phone number.
        /// </summary>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <param name="completionDelegate">OnDemandCardReaderOperationComplete.</param>
        public bool StartPhoneEntry(NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<PhoneEntryResults> completionDelegate)
        {
            CheckStarted();
            // No arguments besides the serial and the notifier are needed to build the phone-entry
            // request.
            var rest = new PhoneEntryRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        /// <summary>
        /// Prompts cardholder to enter a phone number.
        /// </summary>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <returns>PhoneEntryResults.</returns>
        public PhoneEntryResults PhoneEntry(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PhoneEntryRest(this, null, ne);
            return rest.Process();
        }

        /// <summary>
        /// Configures the card reader connection.
        /// </summary>
        /// <param name="cardReaderConnection">CardReaderConnection.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <param name="completionDelegate">OnDemandCardReaderOperationComplete.</param>
        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartConfigureCardReaderConnection(CardReaderConnection cardReaderConnection, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<ConfigureCardReaderConnectionResults> completionDelegate)
        {
            CheckStarted();
            // The connection settings object is handed to the request unchanged. The blocking form
            // differs only in its null serial.
            var rest = new ConfigureCardReaderConnectionRest(m_deviceSerialNumber, cardReaderConnection, this, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        /// <summary>
        /// Configures the card reader connection.
        /// </summary>
        /// <param name="cardReaderConnection">CardReaderConnection.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <since>5.7.0</since>
        public ConfigureCardReaderConnectionResults ConfigureCardReaderConnection(CardReaderConnection cardReaderConnection, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new ConfigureCardReaderConnectionRest(null, cardReaderConnection, this, ne);
            return rest.Process();
        }

        /// <summary>
        /// Sets amount to be displayed on the pin pad along with 4 pre-defined buttons.  These buttons can either be tip buttons, 10/15/20 Percent or Yes/No buttons.
        /// </summary>
        /// <param name="amount">Money string to use for transaction.</param>
        /// <param name="currency">Currency string to use for transaction.</param>
        /// <param name="type"><see cref="PinPadButtons"/></param>
        /// <param name="resetCardReader">Indicates CardReader should be reset prior to executing this method.  This is necessary because pin pad 'hang up' if a transaction is running.  Default used in some methods is to reset the card reader since it isn't always known if a transaction is running.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <param name="completionDelegate">AmountConfComplete.</param>
        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartAmountConf(string amount, string currency, string type, bool resetCardReader, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<AmountConfResults> completionDelegate)
        {
            CheckStarted();
            // amount, currency, type and resetCardReader are all forwarded as given. This method
            // does not check them or reset the reader itself.
            var rest = new AmountConfRest(this, m_deviceSerialNumber, amount, currency, type, resetCardReader, ne);
            return rest.ProcessAsync(completionDelegate);
        } 

        /// <summary>
        /// Sets amount to be displayed on the pin pad along with 4 pre-defined buttons.  These buttons can either be tip buttons, 10/15/20 Percent or Yes/No buttons.
        /// </summary>
        /// <param name="amount">Money string to use for transaction.</param>
        /// <param name="currency">Currency string to use for transaction.</param>
        /// <param name="type"><see cref="PinPadButtons"/></param>
        /// <param name="resetCardReader">Indicates CardReader should be reset prior to executing this method.  This is necessary because pin pad 'hang up' if a transaction is running.  Default used in some methods is to reset the card reader since it isn't always known if a transaction is running.</param>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <returns>AmountConfResults.</returns>
        /// <since>5.7.0</since>
        public AmountConfResults AmountConf(string amount, string currency, string type, bool resetCardReader, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new AmountConfRest(this, null, amount, currency, type, resetCardReader, ne);
            return rest.Process();
        }

        /// <summary>
        /// Starts process to invoke the custom sig capture dialog. This is essentially a white
        /// screen to draw the signature or stylus touches on.
        /// </summary>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <param name="completionDelegate">OnDemandCardReaderOperationComplete.</param>
        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartSigCapture(NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<SigCaptureResults> completionDelegate)
        {
            CheckStarted();
            // The serial is the first argument here, followed by this instance.
            var rest = new SigCaptureRest(m_deviceSerialNumber, this, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        /// <summary>
        /// Starts process to invoke the custom sig capture dialog. This is essentially a white
        /// screen to draw the signature or stylus touches on.
        /// </summary>
        /// <param name="ne">NotifyCWSEvent.</param>
        /// <returns>SigCaptureResults.</returns>
        /// <since>5.7.0</since>
        public SigCaptureResults SigCapture(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SigCaptureRest(null, this, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartReboot(NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<RebootResults> completionDelegate)
        {
            // Unlike the queued Start forms, this neither calls CheckStarted nor queues. A
            // dedicated thread runs PollUntilComplete directly, so the reboot proceeds even while
            // the queue worker is busy. The method always returns true.
            var rest = new RebootRest(m_deviceSerialNumber, this, ne);
            // The completion delegate is attached before the thread starts, so it is in place
            // before polling can finish.
            rest.setOperationCompleteEvent(completionDelegate);
            // m_ExecutingRest is never set for this request, so Cancel, IsExecuting and
            // QueueRestCond do not see it.
            Thread t = new Thread(new ParameterizedThreadStart(HttpThreadBypassQueue));
            t.Start(rest);
            return true;
        }

        public RebootResults Reboot(NotifyCWSEvent ne)
        {
            // The blocking reboot goes through CheckStarted and Process like other commands, not
            // through the bypass thread.
            CheckStarted();
            var rest = new RebootRest(null, this, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartReset(NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<ResetResults> completionDelegate)
        {
            // Follows the same bypass-thread path as StartReboot, including the unconditional true
            // return.
            var rest = new ResetRest(m_deviceSerialNumber, this, ne);
            rest.setOperationCompleteEvent(completionDelegate);
            Thread t = new Thread(new ParameterizedThreadStart(HttpThreadBypassQueue));
            t.Start(rest);
            return true;
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public ResetResults Reset(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new ResetRest(null, this, ne);
            return rest.Process();
        }

        /// <since>6.3.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "6.3.0")]
        public bool StartClearLorberioConfigurations(List<LorberioConfigurationType> lorberioConfigurations, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<ClearLorberioConfigurationsOnCardReaderResults> completionDelegate)
        {
            // Also bypasses the queue on its own thread. The list of configuration types is handed
            // to the request unchanged.
            ClearLorberioConfigurationsOnCardReaderRest rest = new ClearLorberioConfigurationsOnCardReaderRest(this, m_deviceSerialNumber, lorberioConfigurations, ne);
            rest.setOperationCompleteEvent(completionDelegate);
            Thread t = new Thread(new ParameterizedThreadStart(HttpThreadBypassQueue));
            t.Start(rest);
            return true;
        }

        /// <since>6.3.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "6.3.0")]
        public ClearLorberioConfigurationsOnCardReaderResults ClearLorberioConfigurations(List<LorberioConfigurationType> lorberioConfigurations, NotifyCWSEvent ne)
        {
            CheckStarted();
            // Unlike most blocking forms, this passes the stored serial number rather than null.
            var rest = new ClearLorberioConfigurationsOnCardReaderRest(this, m_deviceSerialNumber, lorberioConfigurations, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartDeviceStatus(NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<DeviceStatusResults> completionDelegate)
        {
            CheckStarted();
            // DeviceStatusRest takes the serial first, then this instance.
            var rest = new DeviceStatusRest(m_deviceSerialNumber, this, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public DeviceStatusResults DeviceStatus(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new DeviceStatusRest(null, this, ne);
            return rest.Process();
        }

        public bool StartSetTerminalDeviceConfiguration(TerminalDeviceConfiguration terminalDeviceConfiguration,
            NotifyCWSEvent ne, SetTerminalDeviceConfigurationComplete stdcc)
        {
            CheckStarted();
            // The configuration object goes to the request unchanged, and the result arrives only
            // through the delegate.
            var rest = new SetTerminalDeviceConfigurationRest(m_deviceSerialNumber, terminalDeviceConfiguration, this, ne);
            return rest.ProcessAsync(stdcc);
        }

        public bool StartSetTerminalCardholderInputMode(TerminalCardholderInputModeConfiguration terminalCardholderInputModeConfiguration,
            NotifyCWSEvent ne, SetTerminalCardholderInputModeConfigurationComplete stcimcc)
        {
            CheckStarted();
            // The input-mode configuration goes to the request unchanged, and the result arrives
            // through the delegate.
            var rest = new SetTerminalCardholderInputModeConfigurationRest(m_deviceSerialNumber, terminalCardholderInputModeConfiguration, this, ne);
            return rest.ProcessAsync(stcimcc);
        }

        public bool StartOverrideDefaultTerminalLanguage(OverrideDefaultTerminalLanguage langInfo, NotifyCWSEvent ne, OverrideDefaultTerminalLanguageComplete olc)
        {
            CheckStarted();
            // The language settings go to the request unchanged. The blocking form below passes a
            // null serial.
            var rest = new OverrideLanguageRest(m_deviceSerialNumber, langInfo, this, ne);
            return rest.ProcessAsync(olc);
        }

        public OverrideLanguageResults OverrideDefaultTerminalLanguage(OverrideDefaultTerminalLanguage langInfo, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new OverrideLanguageRest(null, langInfo, this, ne);
            return rest.Process();
        }

        public bool StartOverrideDebitNetworkPreferences(OverrideDebitNetworkPreferences debitPreferences, NotifyCWSEvent ne, OverrideDebitNetworkPreferencesComplete dnpDelegate)
        {
            CheckStarted();
            // The debit preferences go to the request unchanged.
            var rest = new OverrideDebitNetworkPreferencesRest(m_deviceSerialNumber, debitPreferences, this, ne);
            return rest.ProcessAsync(dnpDelegate);
        }

        public OverrideDebitNetworkPreferencesResults OverrideDebitNetworkPreferences(OverrideDebitNetworkPreferences debitPreferences, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new OverrideDebitNetworkPreferencesRest(null, debitPreferences, this, ne);
            return rest.Process();
        }

        public bool StartOverrideCvmOptions(OverrideCvmOptions overrideCvmOptions, NotifyCWSEvent ne, OverrideCvmOptionsComplete ococ)
        {
            CheckStarted();
            // The CVM override options go to the request unchanged.
            var rest = new OverrideCvmOptionsRest(m_deviceSerialNumber, overrideCvmOptions, this, ne);
            return rest.ProcessAsync(ococ);
        }

        public OverrideCvmOptionsResults OverrideCvmOptions(OverrideCvmOptions overrideCvmOptions, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new OverrideCvmOptionsRest(null, overrideCvmOptions, this, ne);
            return rest.Process();
        }

        public bool StartSetTransactionLaneNumber(string laneNumber, NotifyCWSEvent ne, SetTransactionLaneNumberComplete stlc)
        {
            CheckStarted();
            // The lane number is a string passed as given.
            var rest = new SetTransactionLaneNumberRest(m_deviceSerialNumber, laneNumber, this, ne);
            return rest.ProcessAsync(stlc);
        }

        public SetTransactionLaneNumberResults SetTransactionLaneNumber(string laneNumber, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetTransactionLaneNumberRest(null, laneNumber, this, ne);
            return rest.Process();
        }

        public bool StartSetDailyRebootTime(Time rebootTime, NotifyCWSEvent ne, OnDemandCardReaderOperationComplete<SetDailyRebootTimeResults> completionDelegate)
        {
            CheckStarted();
            // The reboot time object goes to the request unchanged.
            var rest = new SetDailyRebootTimeRest(this, m_deviceSerialNumber, rebootTime, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public SetDailyRebootTimeResults SetDailyRebootTime(Time rebootTime, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetDailyRebootTimeRest(this, null, rebootTime, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartSetTimeZoneOnCardReader(String timeZone
            , NotifyCWSEvent ne
            , OnDemandCardReaderOperationComplete<SetTimeZoneOnCardReaderResults> completeDelegate)
        {
            CheckStarted();
            // The time zone string goes to the request exactly as given.
            var rest = new SetTimeZoneOnCardReaderRest(this, m_deviceSerialNumber, timeZone, ne);
            return rest.ProcessAsync(completeDelegate);
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public SetTimeZoneOnCardReaderResults SetTimeZoneOnCardReader(String timeZone
            , NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetTimeZoneOnCardReaderRest(this, null, timeZone, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartSetTmsUpdateCheckTimeWindowOnCardReader(String startTime
            , int duration
            , NotifyCWSEvent ne
            , OnDemandCardReaderOperationComplete<SetTmsUpdateCheckTimeWindowOnCardReaderResults> completeDelegate)
        {
            CheckStarted();
            // The start time string and duration go to the request as given.
            var rest = new SetTmsUpdateCheckTimeWindowOnCardReaderRest(this, m_deviceSerialNumber, startTime, duration, ne);
            return rest.ProcessAsync(completeDelegate);
        }

        public SetTmsUpdateCheckTimeWindowOnCardReaderResults SetTmsUpdateCheckTimeWindowOnCardReader(String startTime
            , int duration
            , NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetTmsUpdateCheckTimeWindowOnCardReaderRest(this, null, startTime, duration, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartGetCardReaderVolume(NotifyCWSEvent ne
            , OnDemandCardReaderOperationComplete<GetCardReaderVolumeResults> completeDelegate)
        {
            CheckStarted();
            // This query takes no arguments beyond the serial and the notifier.
            var rest = new GetCardReaderVolumeRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completeDelegate);
        }

        public GetCardReaderVolumeResults GetCardReaderVolume(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new GetCardReaderVolumeRest(this, null, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartSetVolumeOnCardReader(String volume
            , NotifyCWSEvent ne
            , OnDemandCardReaderOperationComplete<SetVolumeOnCardReaderResults> completeDelegate)
        {
            CheckStarted();
            // The volume is a string passed as given.
            var rest = new SetVolumeOnCardReaderRest(this, m_deviceSerialNumber, volume, ne);
            return rest.ProcessAsync(completeDelegate);
        }

        public SetVolumeOnCardReaderResults SetVolumeOnCardReader(String volume
            , NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetVolumeOnCardReaderRest(this, null, volume, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [CsdkChange(CsdkChange.Type.Update, version: "5.7.0")]
        public bool StartGetDailyRebootTime(NotifyCWSEvent ne
            , OnDemandCardReaderOperationComplete<GetDailyRebootTimeResults> completionDelegate)
        {
            CheckStarted();
            // Reads the daily reboot time setting back through the same queued pattern.
            var rest = new GetDailyRebootTimeRest(this, m_deviceSerialNumber, ne);
            return rest.ProcessAsync(completionDelegate);
        }

        public GetDailyRebootTimeResults GetDailyRebootTime(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new GetDailyRebootTimeRest(this, null, ne);
            return rest.Process();
        }

        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public bool StartUpdateKeys(String keydate, KeyData[] keydata, NotifyCWSEvent ne, UpdateKeysComplete rc)
        {
            CheckStarted();
            // UpdateKeysRest takes no serial number in either form.
            var rest = new UpdateKeysRest(this, keydate, keydata, ne);
            return rest.ProcessAsync(rc);
        }

        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public UpdateKeysResults UpdateKeys(String keydate, KeyData[] keydata, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new UpdateKeysRest(this, keydate, keydata, ne);
            return rest.Process();
        }

        public bool StartPrinterSearch(NotifyCWSEvent ne, PrinterSearchComplete rc)
        {
            CheckStarted();
            // PrinterSearchRest takes no serial number in either form.
            var rest = new PrinterSearchRest(this, ne);
            return rest.ProcessAsync(rc);
        }

        public PrinterSearchResults PrinterSearch(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PrinterSearchRest(this, ne);
            return rest.Process();
        }

        public bool StartReaderSearch(CardReaderSearchArgs args, NotifyCWSEvent ne, ReaderSearchComplete rc)
        {
            CheckStarted();
            // The search arguments go to the request unchanged.
            var rest = new ReaderSearchRest(this, m_deviceSerialNumber, args, ne);
            return rest.ProcessAsync(rc);
        }

        public ReaderSearchResults ReaderSearch(CardReaderSearchArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new ReaderSearchRest(this, null, args, ne);
            return rest.Process();
        }

        public bool StartPrintReceipt(String formattedText, String base64, NotifyCWSEvent ne, PrintReceiptComplete rc)
        {
            CheckStarted();
            // Both the formatted text and the base64 string go to the request as given.
            var rest = new PrintReceiptRest(this, m_deviceSerialNumber, formattedText, base64, ne);
            return rest.ProcessAsync(rc);
        }

        public PrintReceiptResults PrintReceipt(String formattedText, String base64, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PrintReceiptRest(this, null, formattedText, base64, ne);
            return rest.Process();
        }

        /// <summary>
        /// Affects only the request the queue worker is polling. Requests still waiting in the
        /// queue, and bypass-thread requests, are untouched. Returns true when nothing is running,
        /// otherwise whatever that request's Cancel returns.
        /// </summary>
        public bool Cancel()
        {
            // A snapshot taken under the lock. The worker may finish and clear the field right
            // after this read, in which case the request object still receives the call.
            RestApiInterface exeRest = GetExecutingRest();
            if (null == exeRest)
            {
                return true;
            }
            return exeRest.Cancel();
        }

        public bool CancelPrintReceipt()
        {
            RestApiInterface exeRest = GetExecutingRest();
            // Only a running receipt print gets the cancel flag. Any other running request, or
            // none, gives false and nothing is flagged.
            if (null != exeRest && exeRest is PrintReceiptRest)
            {
                ((PrintReceiptRest)exeRest).SetCancel(true);
                return true;
            }
            return false;
        }

        public bool ContinuePrintReceipt()
        {
            RestApiInterface exeRest = GetExecutingRest();
            // Sets the continue flag only on a running receipt print, and returns false otherwise.
            if (null != exeRest && exeRest is PrintReceiptRest)
            {
                ((PrintReceiptRest)exeRest).SetContinue(true);
                return true;
            }
            return false;
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public bool StartTransaction(TransArgs transargs, NotifyCWSEvent ne, TransComplete acc)
        {
            CheckStarted();
            // TransRest takes no serial number in either form.
            var rest = new TransRest(this, transargs, ne);
            return rest.ProcessAsync(acc);
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public TransResults Transaction(TransArgs transargs, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TransRest(this, transargs, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public bool StartContinueEmvTransaction(string txnid, EmvResponseData erd, NotifyCWSEvent ne, TransComplete acc)
        {
            CheckStarted();
            // The boolean true selects the EMV continuation. The MSD forms below build the same
            // request class with false.
            var rest = new TransRestCont(this, txnid, erd, true, ne);
            return rest.ProcessAsync(acc);
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public TransResults ContinueEmvTransaction(string txnid, EmvResponseData erd, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TransRestCont(this, txnid, erd, true, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public bool StartContinueMsdTransaction(string txnid, EmvResponseData erd, NotifyCWSEvent ne, TransComplete acc)
        {
            CheckStarted();
            // Same continuation request as the EMV form, with the flag set to false.
            var rest = new TransRestCont(this, txnid, erd, false, ne);
            return rest.ProcessAsync(acc);
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public TransResults ContinueMsdTransaction(string txnid, EmvResponseData erd, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TransRestCont(this, txnid, erd, false, ne);
            return rest.Process();
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public bool StartCancelTransaction(string txnid, NotifyCWSEvent ne, TransComplete acc)
        {
            CheckStarted();
            // TransRestCancel is queued like any other request. It does not call Cancel on the
            // running request first.
            var rest = new TransRestCancel(this, txnid, ne);
            return rest.ProcessAsync(acc);
        }

        /// <since>5.7.0</since>
        [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
        public TransResults CancelTransaction (string txnid, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TransRestCancel(this, txnid, ne);
            return rest.Process();
        }

        public OpenPaymentGatewayResults OpenPaymentGateway(OpenPaymentArgs opargs, NotifyCWSEvent ne)
        {
            CheckStarted();
            // This blocking call passes the stored serial number, unlike most blocking forms.
            var rest = new OpenPaymentGatewayRest(this, m_deviceSerialNumber, opargs, ne);
            return rest.Process();
        }

        public bool StartExtraChargeCalculation(CalculateExtraChargeArgs pargs, NotifyCWSEvent ne, PaymentTransactionComplete pc)
        {
            CheckStarted();
            // Extra-charge calculation reports through the same payment completion delegate type
            // as payments.
            var rest = new CalculateExtraChargeRest(this, m_deviceSerialNumber, pargs, ne);
            return rest.ProcessAsync(pc);
        }

        public PaymentTransactionResults CalculateExtraCharge(CalculateExtraChargeArgs pargs, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new CalculateExtraChargeRest(this, null, pargs, ne);
            return rest.Process();
        }

        public bool StartPaymentTransaction(PaymentArgs pargs, NotifyCWSEvent ne, PaymentTransactionComplete pc)
        {
            CheckStarted();
            // The payment arguments go to the request unchanged, and the result arrives through
            // the delegate.
            var rest = new PaymentTransactionRest(this, m_deviceSerialNumber, pargs, ne);
            return rest.ProcessAsync(pc);
        }

        public PaymentTransactionResults PaymentTransaction(PaymentArgs pargs, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PaymentTransactionRest(this, null, pargs, ne);
            return rest.Process();
        }

        public bool StartLinkedRefund(String paymentGatewayId, String origTransId, String tenderType,
            string cardType, Money amount, String note, NotifyCWSEvent ne, PaymentTransactionComplete bec)
        {
            CheckStarted();
            // The gateway id, original transaction id, tender and card types, amount and note go
            // to the request unchanged.
            var rest = new LinkedRefundRest(this, m_deviceSerialNumber, paymentGatewayId, origTransId, tenderType, cardType, amount, note, ne);
            return rest.ProcessAsync(bec);
        }

        public PaymentTransactionResults LinkedRefund(String paymentGatewayId, String origTransId, String tenderType, 
            string cardType, Money amount, String note, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new LinkedRefundRest(this, null, paymentGatewayId, origTransId, tenderType, cardType, amount, note, ne);
            return rest.Process();
        }

        public bool StartTipAdjust(String paymentGatewayId, String origTransId, Money tipAmount, bool verifyTipAdjustByIssuer, NotifyCWSEvent ne, PaymentTransactionComplete bec)
        {
            CheckStarted();
            // verifyTipAdjustByIssuer is forwarded as given, alongside the tip amount.
            var rest = new TipAdjustRest(this, m_deviceSerialNumber, paymentGatewayId, origTransId, tipAmount, verifyTipAdjustByIssuer, ne);
            return rest.ProcessAsync(bec);
        }

        public PaymentTransactionResults TipAdjust(String paymentGatewayId, String origTransId, Money tipAmount, bool verifyTipAdjustByIssuer, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TipAdjustRest(this, null, paymentGatewayId, origTransId, tipAmount, verifyTipAdjustByIssuer, ne);
            return rest.Process();
        }

        public bool StartPrintPaymentReceipt(PrintPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // PrintPaymentGatewayRest takes no serial number in either form.
            var rest = new PrintPaymentGatewayRest(this, args, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults PrintPaymentReceipt(PrintPaymentArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PrintPaymentGatewayRest(this, args, ne);
            return rest.Process();
        }

        public bool StartEmailPaymentReceipt(EmailPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // Sends the email receipt arguments through the same queued pattern.
            var rest = new EmailPaymentGatewayRest(this, m_deviceSerialNumber, args, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults EmailPaymentReceipt(EmailPaymentArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new EmailPaymentGatewayRest(this, null, args, ne);
            return rest.Process();
        }

        public bool StartSMSPaymentReceipt(SMSPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // Sends the SMS receipt arguments through the same queued pattern.
            var rest = new SMSPaymentGatewayRest(this, m_deviceSerialNumber, args, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults SMSPaymentReceipt(SMSPaymentArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SMSPaymentGatewayRest(this, null, args, ne);
            return rest.Process();
        }

        public bool StartFilePaymentReceipt(PrintPaymentArgs args, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // Takes the same argument type as PrintPaymentReceipt but builds a different request
            // class, which also receives the serial.
            var rest = new FilePaymentGatewayRest(this, m_deviceSerialNumber, args, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults FilePaymentReceipt(PrintPaymentArgs args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new FilePaymentGatewayRest(this, null, args, ne);
            return rest.Process();
        }

        public bool StartHandleBinLookupResult(String paymentGatewayId, String chanId, HandleBinLookupResultInfo handleBinLookupResultInfo, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // Same request class as StartContinuePaymentTransaction, built from a bin-lookup info
            // object instead of a dictionary of required fields.
            var rest = new PaymentTransactionRestCont(this, m_deviceSerialNumber, paymentGatewayId, chanId, handleBinLookupResultInfo, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults HandleBinLookupResult(String paymentGatewayId, String chanId, HandleBinLookupResultInfo handleBinLookupResultInfo, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PaymentTransactionRestCont(this, null, paymentGatewayId, chanId, handleBinLookupResultInfo, ne);
            return rest.Process();
        }

        public bool StartContinuePaymentTransaction(String paymentGatewayId, String chanId, Dictionary<String, String> requiredInfo, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // The required-info dictionary goes to the request unchanged, together with the
            // gateway and channel ids.
            var rest = new PaymentTransactionRestCont(this, m_deviceSerialNumber, paymentGatewayId, chanId, requiredInfo, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults ContinuePaymentTransaction(String paymentGatewayId, String chanId, Dictionary<String, String> requiredInfo, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new PaymentTransactionRestCont(this, null, paymentGatewayId, chanId, requiredInfo, ne);
            return rest.Process();
        }

        public bool StartCancelPaymentTransaction(String paymentGatewayId, String chanId, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // Cancels whatever the queue worker is polling before queuing the cancel request. If
            // that Cancel returns false, this method returns false and queues nothing.
            if (!this.Cancel()) return false;
            var rest = new PaymentTransactionRestCancel(this, m_deviceSerialNumber, paymentGatewayId, chanId, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults CancelPaymentTransaction(String paymentGatewayId, String chanId, NotifyCWSEvent ne)
        {
            CheckStarted();
            // Returns null instead of a result object when the running request refuses to cancel,
            // so callers must check for null.
            if (!this.Cancel()) return null;
            var rest = new PaymentTransactionRestCancel(this, null, paymentGatewayId, chanId, ne);
            return rest.Process();
        }

        public bool StartTransactionSearch(TransactionSearchArgs ts_args, NotifyCWSEvent ne, TransactionSearchComplete tsc)
        {
            CheckStarted();
            // The search arguments go to the request unchanged, and results arrive through the
            // delegate.
            var rest = new TransactionSearchRest(this, m_deviceSerialNumber, ts_args, ne);
            return rest.ProcessAsync(tsc);
        }

        public TransactionSearchResults TransactionSearch(TransactionSearchArgs ts_args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TransactionSearchRest(this, null, ts_args, ne);
            return rest.Process();
        }

        public bool StartTLVUpdate(TLVArgs ts_args, NotifyCWSEvent ne, PaymentTransactionComplete tsc)
        {
            CheckStarted();
            // The TLV arguments go to the request unchanged.
            var rest = new TLVUpdateRest(this, m_deviceSerialNumber, ts_args, ne);
            return rest.ProcessAsync(tsc);
        }
        public PaymentTransactionResults TLVUpdate(TLVArgs ts_args, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new TLVUpdateRest(this, null, ts_args, ne);
            return rest.Process();
        }

        public bool StartSetPrefs(string printer, string reader, int port, NotifyCWSEvent ne, SetPrefsComplete bec)
        {
            CheckStarted();
            // The printer and reader strings and the port number go to the request as given.
            var rest = new SetPrefsRest(m_deviceSerialNumber, printer, reader, port, this, ne);
            return rest.ProcessAsync(bec);
        }

        public SetPrefsResults SetPrefs(string printer, string reader, int port, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetPrefsRest(null, printer, reader, port, this, ne);
            return rest.Process();
        }

        public bool StartGetCwsLogLevel(NotifyCWSEvent ne, GetCwsLogLevelComplete bec)
        {
            CheckStarted();
            var rest = new GetCwsLogLevelRest(m_deviceSerialNumber, this, ne);
            return rest.ProcessAsync(bec);
        }

        public GetCwsLogLevelResults GetCwsLogLevel(NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new GetCwsLogLevelRest(null, this, ne);
            return rest.Process();
        }

        public bool StartSetCwsLogLevel(string logLevel, NotifyCWSEvent ne, SetCwsLogLevelComplete bec)
        {
            CheckStarted();
            // The log level is a string passed as given.
            var rest = new SetCwsLogLevelRest(m_deviceSerialNumber, logLevel, this, ne);
            return rest.ProcessAsync(bec);
        }

        public SetCwsLogLevelResults SetCwsLogLevel(string logLevel, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new SetCwsLogLevelRest(null, logLevel, this, ne);
            return rest.Process();
        }

        public bool StartValidateAccount(String paymentGatewayId, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // Account validation uses only the gateway id plus the serial.
            var rest = new ValidateAccountRest(this, m_deviceSerialNumber, paymentGatewayId, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults ValidateAccount(String paymentGatewayId, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new ValidateAccountRest(this, null, paymentGatewayId, ne);
            return rest.Process();
        }

        public bool StartValidateBmsCredentials(String paymentGatewayId, NotifyCWSEvent ne, PaymentTransactionComplete ptc)
        {
            CheckStarted();
            // BMS credential validation also uses only the gateway id plus the serial.
            var rest = new ValidateBmsCredentialsRest(this, m_deviceSerialNumber, paymentGatewayId, ne);
            return rest.ProcessAsync(ptc);
        }

        public PaymentTransactionResults ValidateBmsCredentials(String paymentGatewayId, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new ValidateBmsCredentialsRest(this, null, paymentGatewayId, ne);
            return rest.Process();
        }

        /// <summary>
        /// The internal transaction-process entry points follow the same queued pattern, but their
        /// request classes take no serial number.
        /// </summary>
        internal bool StopTransactionProcessAsync(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne, StopTransactionProcessCompleteInternal completeMethod)
        {
            CheckStarted();
            var rest = new StopTransactionProcessRest(transactionProcessRequest, this, ne);
            return rest.ProcessAsync(completeMethod);
        }

        internal bool RetrieveTransactionProcessInfoAsync(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne, RetrieveTransactionProcessInfoCompleteInternal completeMethod)
        {
            CheckStarted();
            var rest = new RetrieveTransactionProcessInfoRest(transactionProcessRequest, this, ne);
            return rest.ProcessAsync(completeMethod);
        }

        internal TransactionProcessResultInternal StartTransactionProcess(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne)
        {
            CheckStarted();
            var rest = new StartTransactionProcessRest(transactionProcessRequest, this, ne);
            return rest.Process();
        }

        internal bool StartTransactionProcessAsync(TransactionProcessRequest transactionProcessRequest, NotifyCWSEvent ne, StartTransactionProcessCompleteInternal completeMethod)
        {
            CheckStarted();
            var rest = new StartTransactionProcessRest(transactionProcessRequest, this, ne);
            return rest.ProcessAsync(completeMethod);
        }

        internal bool StartUpdateKeystoreInfoAsync(UpdateKeystoreInfoRequest updateKeystoreInfoRequest, NotifyCWSEvent ne, UpdateKeystoreInfoComplete completeMethod)
        {
            CheckStarted();
            var rest = new UpdateKeystoreInfoRest(updateKeystoreInfoRequest, this, ne);
            return rest.ProcessAsync(completeMethod);
        }

        /// <summary>
        /// Runs requests one at a time, in queue order. Each request counts as executing for its
        /// whole polling loop, so Cancel and QueueRestCond see it until PollUntilComplete returns.
        /// </summary>
        private void HttpThread()
        {
            Logger.Info("Wrapper HttpThread Starts");
            // IsCompleted becomes true only after CompleteAdding and the queue has drained, so
            // queued requests still run after Stop begins.
            while (!m_Queue.IsCompleted)
            {
                RestApiInterface q = null;
                try
                {
                    // Blocks while the queue is empty. It throws InvalidOperationException if Stop
                    // completed an empty queue between the IsCompleted check and this call, which
                    // ends the loop.
                    q = m_Queue.Take();
                }
                catch (InvalidOperationException)
                {
                    Logger.Info("HttpThread breaks - InvalidOperationException");
                    break;
                }
                SetExecutingRest(q);
                PollUntilComplete(q);
                // Cleared only after polling returns, so the request stays visible as executing
                // through every status poll.
                ClearExecutingRest();
            }
            Logger.Info ("Wrapper HttpThread exits");
        }

        /// <summary>
        /// Entry point for the dedicated reboot, reset and configuration-clearing threads. The
        /// object parameter is required by ParameterizedThreadStart.
        /// </summary>
        private void HttpThreadBypassQueue(object task)
        {
            Logger.Info("Wrapper HttpThreadBypassQueue Starts");
            // The cast throws InvalidCastException if anything other than a request object is
            // passed to the thread.
            RestApiInterface q = (RestApiInterface)task;
            PollUntilComplete(q);
            Logger.Info("Wrapper HttpThreadBypassQueue exits");
        }

        /// <summary>
        /// lock(this) pairs with the locked read in GetExecutingRest, so the worker and caller
        /// threads see a consistent reference.
        /// </summary>
        internal void SetExecutingRest(RestApiInterface rest)
        {
            lock (this)
            {
                m_ExecutingRest = rest;
            }
        }

        private void ClearExecutingRest()
        {
            lock (this)
            {
                m_ExecutingRest = null;
            }
        }

        /// <summary>
        /// True while the queue worker is inside a request's polling loop. Bypass-thread requests
        /// never make this true.
        /// </summary>
        public bool IsExecuting()
        {
            return null != GetExecutingRest();
        }

        /// <summary>
        /// Returns a snapshot. The worker may clear the field before the caller acts on the
        /// returned reference.
        /// </summary>
        private RestApiInterface GetExecutingRest()
        {
            RestApiInterface rest = null;
            lock (this)
            {
                rest = m_ExecutingRest;
            }
            return rest;
        }

        /// <summary>
        /// Factory for the HTTP client. It is called once per PollUntilComplete, so each request
        /// gets its own client, which is disposed when its loop ends.
        /// </summary>
        private Func<ICsdkWebClient> _getWebClient = () => { return new CsdkWebClient(); };
        /// <summary>
        /// Replaces the factory for later polling loops, for example to supply another
        /// ICsdkWebClient implementation. Loops already running keep the client they have.
        /// </summary>
        internal void SetWebClientGetter(Func<ICsdkWebClient> wcFunc)
        {
            this._getWebClient = wcFunc;
        }

        /// <summary>
        /// Posts the first request, then keeps sending status queries while ParseJSONResults
        /// returns true, so the request object alone decides when it is done. Example with
        /// DelayMillis 750 and MaxWaitMillis 2000: status queries are sent when elapsed reads 0,
        /// 750 and 1500. After the fourth sleep, elapsed reads 2250, so a timeout reply goes to the
        /// parser instead of a query, after 3000 ms of total sleep.
        /// </summary>
        internal void PollUntilComplete(RestApiInterface rest)
        {
            // Counts slept time only, so slow HTTP round trips do not move it forward.
            int elapsedTime=0;

            // The OR keeps protocols already enabled and adds TLS 1.2. ServicePointManager
            // settings apply to the whole process.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            //if set, attempt to validate certificate
            if (!String.IsNullOrWhiteSpace(m_certificateFingerPrint))
            {
                // The process-wide callback applies to every ServicePointManager HTTPS connection
                // in the process, not just this client's, and replaces any callback set earlier.
                // It is installed only when a fingerprint was given.
                ServicePointManager.ServerCertificateValidationCallback =
                    (sender, certificate, chain, sslPolicyErrors) =>
                    {
                        // If no errors in cert, just let this pass through.
                        if (sslPolicyErrors == SslPolicyErrors.None)
                            return true;

                        // First make sure it's a cert we're OK with.  Here we are approving the cert if it is being 
                        // presented for anything related to localhost (which is what the CWSWrapper requires), or if 
                        // is for a hostname we've explicitly white-listed.
                        String subjectName = certificate.ToString(true);

                        // A certificate goes on to the fingerprint check in two cases. Either its
                        // verbose text contains "DNS Name: " plus the configured host and the only
                        // error is the chain, or the configured host equals CwsDefine.LOCAL_HOST
                        // ignoring case, in which case any error type goes on. So a host pos1
                        // whose certificate text lacks "DNS Name: pos1" is rejected here, whatever
                        // the error.
                        if (!(subjectName.Contains("DNS Name: " + m_host) && sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
                            && 0 != String.Compare(CwsDefine.LOCAL_HOST, m_host, true))
                            return false;

                        // Now see if this cert's thumbprint or public key matches the one we expect.  This should help avert man in the 
                        // middle MITM attacks since a trusted 3rd party would not be able to compromise the security
                        // of our intended transaction as an authorized party would.
                        return MatchesCertificateFingerPrint(certificate, m_certificateFingerPrint);
                    };
            }
            // The using block disposes the client after the final reply, and also when an
            // exception leaves the loop.
            using (ICsdkWebClient webClient = _getWebClient())
            {
                // Identifies the command itself. Each status query gets its own new id and carries
                // this one as the reference.
                String myRequestId = this.CreateRequestId();
                String json = rest.BuildJSONRequest(myRequestId);

                String jsonResult = PostJSONToServer(webClient, json);

                // Every reply goes through the same parser: a server answer, a transport error
                // reply or the timeout reply. A true return means poll again.
                while (rest.ParseJSONResults(jsonResult))
                {

                    // The sleep comes before each status query, so a request that finishes on its
                    // second reply still costs at least one interval.
                    Thread.Sleep(m_WaitMillis);

                    // With MaxWaitMillis 0, elapsed is still 0 on the first pass, so one status
                    // query is always sent before the timeout can apply.
                    if (elapsedTime > m_MaxWaitMills && -1 != m_MaxWaitMills)
                    {
                        Logger.Error("MaxWaitMills exceeded");
                        String millis = String.Format("{0}", CurrentTimeMillis());
                        // The synthetic reply is marked completed and no post is made for it, so
                        // the parser can end the loop on its next check.
                        jsonResult = String.Format(ERROR_JSON, Errors.TimeoutMsg, millis, Errors.TimeoutMsg);
                    }
                    else
                    {
                        json = rest.BuildJSONStatus(CreateRequestId(), myRequestId);
                        jsonResult = PostJSONToServer(webClient, json);
                    }

                    // Added after the check, so each comparison excludes the sleep just taken and
                    // lags the real sleep total by one interval.
                    elapsedTime += m_WaitMillis;
                }
            }
        }

        /// <summary>
        /// Accepts a pin in either of two forms: the certificate hash as a hex string or the public
        /// key as a hex string. A null certificate or a blank pin never matches.
        /// </summary>
        private static bool MatchesCertificateFingerPrint(X509Certificate certificate, string fingerPrint)
        {
            if (null == certificate || String.IsNullOrWhiteSpace(fingerPrint))
                return false;

            var expected = new System.Text.StringBuilder();
            // Every whitespace character is dropped, so a pin written in spaced groups such as "ab
            // cd EF" becomes abcdEF, which matches ABCDEF.
            foreach (char c in fingerPrint)
            {
                if (!Char.IsWhiteSpace(c))
                    expected.Append(c);
            }
            string expectedText = expected.ToString();

            // GetCertHashString gives the SHA-1 hash as hex, and both comparisons ignore case, so
            // upper- and lower-case pins behave alike.
            return String.Equals(expectedText, certificate.GetCertHashString(), StringComparison.OrdinalIgnoreCase)
                || String.Equals(expectedText, certificate.GetPublicKeyString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns JSON text in every handled case: the server reply, the body carried by a
        /// WebException, or an ERROR_JSON built from the exception message. Any other exception
        /// type passes to the caller and ends the polling loop.
        /// </summary>
        internal String PostJSONToServer(ICsdkWebClient webClient, String json)
        {
            String result = null;
            Logger.Info("HttpThread Post request to " + m_URI + "\n" + json);
            try
            {
                result = webClient.Post(m_URI, json);
                Logger.Info("HttpThread Response\n" + result);
            }
            catch (WebException webEx)
            {
                // A WebException that carries a response is treated as a normal reply, so the
                // server's own JSON reaches the parser.
                var rs = webEx.Response != null ? webEx.Response.GetResponseStream() : null;
                if (rs != null)
                {
                    using (var sr = new System.IO.StreamReader(rs))
                    {
                        result = sr.ReadToEnd();
                        Logger.Info("HttpThread Response\n" + result);
                    }
                }
                else
                {
                    // With no response at all, such as a refused connection, the result is a
                    // completed error reply whose text adds a hint to check that the service is
                    // running.
                    Logger.Error("PostJSON exception", webEx);
                    String millis = String.Format("{0}", CurrentTimeMillis());
                    string errorMsg = string.Format("{0} - CWS running?", webEx.Message);
                    result = String.Format(ERROR_JSON, errorMsg, millis, errorMsg);
                }
            }
            catch (ArgumentNullException ane)
            {
                // An ArgumentNullException from the client becomes a completed error reply in the
                // same way, carrying only its message.
                Logger.Error("PostJSON exception", ane);
                String millis = String.Format("{0}", CurrentTimeMillis());
                string errorMsg = string.Format("{0}", ane.Message);
                result = String.Format(ERROR_JSON, errorMsg, millis, errorMsg);
            }
           
            return result;
        }

        /// <summary>
        /// Reads the file version resource of the assembly that contains this class, not that of
        /// the calling application.
        /// </summary>
        public string GetProductVersion()
        {
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        /// <summary>
        /// A new GUID on each call makes every request id and status-query id distinct.
        /// </summary>
        private String CreateRequestId()
        {
            return WRAPPER_REQUEST_ID_PREFIX + Guid.NewGuid().ToString();
        }
    }
}
