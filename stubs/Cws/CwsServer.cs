/*
 * Stand-in for the local card-payment web service ("CWS") that CWSWrapper posts its JSON commands
 * to (POST /rest/command). It listens on 127.0.0.1 at the port it is given and speaks HTTPS, with
 * a self-signed certificate for localhost made at start (Fingerprint is the SHA-1 hash a caller
 * pins), or plain HTTP on the same port; the first byte of a connection tells them apart.
 * Every command is answered "in progress" first and its result is handed out on the status poll
 * the wrapper sends next (api getters and setters are answered at once). Results are computed
 * from the request (amounts, serial numbers, receipt and transaction ids) and from what earlier
 * requests left behind: open payment gateways, transactions, reader processes and settings.
 * Replies never hold JSON nulls, since the wrapper strips every "null" it finds.
 * Run alone: CwsStandIn <port>   (0 picks a free port; the port and fingerprint are printed).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CwsStandIn
{
    /// <summary>
    /// Each accepted connection is served on a pool thread: Serve reads the header byte by byte,
    /// reads the body by Content-Length and passes it to Handle. Handle runs under one lock, so
    /// every shared map and the counter behind the T-, CH-, PR- and PG- ids change only there. Poll
    /// methods return a copy of the final reply stored earlier under the id, commandId, chanId or
    /// printRequestId parameter, or under "printers". Any other method goes through Compute, and
    /// its final reply is stored under each key that applies: the request id, channel, print id,
    /// "printers" or transaction id. Start methods and methods with a data family get IN_PROGRESS
    /// back instead of that final reply. A command that names a reader serial with no process
    /// opened by startTransactionProcess gets DEVICE_NOT_FOUND. Most gateway commands need a
    /// paymentGatewayId from openPaymentGateway; openPaymentGateway and the TransactionOnCardReader
    /// methods are exempt.
    /// </summary>
    public sealed class CwsServer : IDisposable
    {
        public static readonly string[] Readers = { "SIM-0001", "SIM-0002" };
        const string Printer = "SIM-PRINTER", Model = "SIM-READER", Pan = "411111******1111", Ok = "SUCCESS";
        const double SurchargePercent = 3.0;
        const string BadRequest = "{\"statusDetails\":\"INVALID_REQUEST_FORMAT\",\"completed\":true}";

        // Status poll method -> data key of its family, used when the polled command is unknown.
        static readonly Dictionary<string, string> Polls = new Dictionary<string, string>
        {
            ["getCommandStatusOnCardReader"] = "cardReaderCommand", ["getCardReadersSearchStatus"] = "cardReadersSearch",
            ["getPrintersSearchResults"] = "printersSearch", ["getPaymentTransactionStatus"] = "paymentGatewayCommand",
            ["getCalculatedExtraChargeOutcome"] = "paymentGatewayCommand", ["getTransactionStatusOnCardReader"] = "paymentGatewayCommand",
            ["getTransactionProcessStatus"] = "onDemandCommand", ["getPrintReceiptStatusOnPrinter"] = "",
            ["cancelPrintReceiptOnPrinter"] = "", ["continuePrintReceiptOnPrinter"] = "",
        };

        readonly TcpListener listener;
        readonly X509Certificate2 certificate = MakeCertificate();
        readonly object gate = new object();
        readonly Dictionary<string, JObject> finals = new Dictionary<string, JObject>();       // request, chan or print id -> final reply
        readonly Dictionary<string, JObject> transactions = new Dictionary<string, JObject>(); // transaction id -> transaction
        readonly Dictionary<string, JObject> pending = new Dictionary<string, JObject>();      // chanId -> sale waiting for information
        readonly Dictionary<string, JObject> gateways = new Dictionary<string, JObject>();     // paymentGatewayId -> open arguments
        readonly Dictionary<string, int> processes = new Dictionary<string, int>();            // reader serial -> device connection port
        readonly JObject settings = new JObject();
        int counter;

        public CwsServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public string Fingerprint { get { return certificate.GetCertHashString(); } }
        public void Dispose() { listener.Stop(); }

        public static void Main(string[] args)
        {
            var server = new CwsServer(args.Length > 0 ? int.Parse(args[0]) : 9790);
            Console.WriteLine("CWS stand-in on 127.0.0.1:{0} (https and http), certificate SHA-1 {1}", server.Port, server.Fingerprint);
            Thread.Sleep(Timeout.Infinite);
        }

        static X509Certificate2 MakeCertificate()
        {
            var rsa = new RSACryptoServiceProvider(2048);
            var builder = new Mono.Security.X509.X509CertificateBuilder(3)
            {
                SerialNumber = Guid.NewGuid().ToByteArray(), IssuerName = "CN=localhost", SubjectName = "CN=localhost",
                NotBefore = DateTime.UtcNow.AddDays(-1), NotAfter = DateTime.UtcNow.AddYears(1), SubjectPublicKey = rsa, Hash = "SHA256",
            };
            var pfx = new Mono.Security.X509.PKCS12 { Password = "cws" };
            pfx.AddCertificate(new Mono.Security.X509.X509Certificate(builder.Sign(rsa)));
            pfx.AddPkcs8ShroudedKeyBag(rsa);
            return new X509Certificate2(pfx.GetBytes(), "cws");
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // stopped
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        // One request per connection: read the head and body, answer, close.
        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    var first = new byte[1];
                    if (client.Client.Receive(first, SocketFlags.Peek) == 1 && first[0] == 0x16) // TLS handshake record
                    {
                        var ssl = new SslStream(stream);
                        ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                        stream = ssl;
                    }
                    var head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        int b = stream.ReadByte();
                        if (b < 0) return;
                        head.Append((char)b);
                    }
                    string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    int length = lines.Where(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                      .Select(l => int.Parse(l.Substring(15).Trim())).FirstOrDefault();
                    if (lines.Any(l => l.StartsWith("Expect: 100-continue", StringComparison.OrdinalIgnoreCase)))
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    var body = new byte[length];
                    for (int read = 0, n; read < length; read += n)
                        if ((n = stream.Read(body, read, length - read)) <= 0) return;
                    int status;
                    byte[] reply = Encoding.UTF8.GetBytes(Handle(Encoding.UTF8.GetString(body), out status));
                    Write(stream, string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n",
                                                status, status == 200 ? "OK" : "Bad Request", reply.Length));
                    stream.Write(reply, 0, reply.Length);
                    stream.Flush();
                }
                catch (Exception) { } // a refused handshake or a dropped connection ends only this connection
            }
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        // Answers one request body with the reply text and HTTP status.
        string Handle(string body, out int httpStatus)
        {
            httpStatus = 200;
            JObject req;
            try { req = JObject.Parse(body); }
            catch (JsonException) { httpStatus = 400; return BadRequest; }
            string id = Str(req, "requestId"), method = Str(req, "method") ?? "", serial = Str(req, "deviceSerialNumber");
            JObject p = req["parameters"] as JObject ?? new JObject();
            lock (gate)
            {
                JObject reply;
                string family;
                if (Polls.TryGetValue(method, out family))
                {
                    string key = Str(p, "id") ?? Str(p, "commandId") ?? Str(p, "chanId") ?? Str(p, "printRequestId") ?? "printers";
                    if (!finals.TryGetValue(key, out reply))
                        reply = Envelope(family, new JObject(), true, "UNKNOWN_COMMAND", serial);
                    reply = (JObject)reply.DeepClone();
                    if (method == "cancelPrintReceiptOnPrinter")
                        reply["statusDetails"] = "PRINT_CANCELED";
                }
                else
                {
                    family = Family(method, Str(req, "targetType"));
                    string status = Ok;
                    string chan = family == "paymentGatewayCommand" ? Str(p, "chanId") ?? "CH-" + ++counter : null;
                    string printId = method == "startPrintReceiptOnPrinter" ? "PR-" + ++counter : null;
                    JObject result;
                    if (serial != null && !processes.ContainsKey(serial))
                        result = new JObject { ["error"] = status = "DEVICE_NOT_FOUND" };
                    else if ((result = Compute(method, p, serial, chan, ref status)) == null)
                    {
                        httpStatus = 400;
                        return BadRequest;
                    }
                    if (status != Ok) result["error"] = status;
                    if (chan != null) result["chanId"] = chan;
                    if (printId != null) result["printRequestId"] = printId;
                    reply = Envelope(family, result, result["requiredInformation"] == null, status, serial);
                    foreach (string key in new[] { id, chan, printId, method == "startPrintersSearch" ? "printers" : null, (string)result["transaction"]?["id"] })
                        if (key != null) finals[key] = reply;
                    if (family != "" || method.StartsWith("start")) // long-running: the result comes with the next status poll
                    {
                        var started = new JObject { ["eventQueue"] = new JArray(Event("STARTED " + method, serial)) };
                        if (chan != null) started["chanId"] = chan;
                        if (printId != null) started["printRequestId"] = printId;
                        reply = Envelope(family, started, false, "IN_PROGRESS", serial);
                    }
                    reply = (JObject)reply.DeepClone();
                }
                reply["requestId"] = id;
                return reply.ToString(Formatting.None);
            }
        }

        // The data key a method's result sits under; "" means data is the result itself (api).
        static string Family(string method, string targetType)
        {
            if (method == "startCardReadersSearch") return "cardReadersSearch";
            if (method == "startPrintersSearch") return "printersSearch";
            if (targetType == "paymentGatewayConverge" || method.EndsWith("TransactionOnCardReader")) return "paymentGatewayCommand";
            if (targetType == "onDemand") return "onDemandCommand";
            if (targetType == "api" || targetType == "printer" || method == "updateKeysOnCardReader") return "";
            return "cardReaderCommand";
        }

        static JObject Envelope(string family, JObject result, bool done, string status, string serial)
        {
            result["completed"] = done;
            if (serial != null) result["deviceSerialNumber"] = serial;
            if (result["eventQueue"] == null) result["eventQueue"] = new JArray(Event(status, serial));
            var reply = new JObject { ["statusDetails"] = status, ["completed"] = done, ["data"] = family == "" ? result : new JObject { [family] = result } };
            if (serial != null) reply["deviceSerialNumber"] = serial;
            return reply;
        }

        static JObject Event(string text, string serial)
        {
            var e = new JObject { ["timeStamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString(), ["statusDetails"] = text };
            if (serial != null) e["deviceSerialNumber"] = serial;
            return e;
        }

        static JObject Events(string text) { return new JObject { ["eventQueue"] = new JArray(Event(text, null)) }; }

        // The result object of one command, or null for a method this service does not know.
        JObject Compute(string method, JObject p, string serial, string chan, ref string status)
        {
            string pgId = Str(p, "paymentGatewayId");
            if (chan != null && method != "openPaymentGateway" && !method.EndsWith("TransactionOnCardReader") && !gateways.ContainsKey(pgId ?? ""))
            {
                status = "PAYMENT_GATEWAY_NOT_OPEN";
                return new JObject();
            }
            JObject t;
            switch (method)
            {
                // Service, reader and printer information, settings read back.
                case "getApiInfo":
                    return new JObject { ["cwsInfo"] = CwsInfo(), ["conconInfo"] = Version("ConCon"), ["csdkInfo"] = new JArray(Version("CSDK")),
                                         ["cardReaderInfo"] = ReaderInfo(serial), ["preferredReader"] = Setting("reader", Readers[0]), ["preferredPrinter"] = Setting("printer", Printer) };
                case "getVersionInfo":
                    return new JObject { ["cwsInfo"] = CwsInfo(), ["conconInfo"] = Version("ConCon"), ["csdkInfo"] = new JArray(Version("CSDK")) };
                case "getEnvironmentInfo":
                    return new JObject { ["cwsInfo"] = Version("CWS"), ["conconInfo"] = Version("ConCon"), ["comsdkInfo"] = new JObject {
                        ["componentVersions"] = new JArray(Version("CSDK")),
                        ["runtimeInformation"] = new JArray(new JObject { ["name"] = "os", ["value"] = Environment.OSVersion.ToString() }) } };
                case "getCardReaderInfo": return new JObject { ["cardReaderInfo"] = ReaderInfo(serial) };
                case "getPrinterInfo": return new JObject { ["printerInfo"] = new JObject { ["printerName"] = Setting("printer", Printer), ["online"] = true } };
                case "getDeviceConnectionConfiguration":
                    return new JObject { ["connectionCriteria"] = settings["connectionCriteria"] ?? new JObject {
                        ["providerTypes"] = new JArray("INGENICO_RBA_UPP"), ["connectionTypes"] = new JArray("USB"), ["deviceTypes"] = new JArray("CARD_READER") } };
                case "getLogLevel": return new JObject { ["logLevel"] = Setting("logLevel", "INFO") };
                case "getVolumeOnCardReader": return new JObject { ["cardReaderVolumeData"] = new JObject { ["volumeLevel"] = Setting("volume", "MEDIUM") } };
                case "getDailyRebootTimeOnCardReader":
                    return new JObject { ["dailyRebootTimeData"] = new JObject { ["rebootTime"] = settings["rebootTime"] ?? new JObject { ["hour"] = 3, ["minute"] = 0 } } };
                case "setPreferences":
                    Remember(p);
                    return new JObject { ["setReader"] = !string.IsNullOrEmpty(Str(p, "reader")), ["setPrinter"] = !string.IsNullOrEmpty(Str(p, "printer")) };

                // Searches.
                case "startCardReadersSearch": return new JObject { ["cardReaders"] = new JArray(Readers) };
                case "startPrintersSearch":
                    return new JObject { ["printerData"] = new JArray(new JObject { ["deviceName"] = Setting("printer", Printer), ["online"] = true }) };

                // Card reader prompts and control.
                case "startCardReadOnCardReader":
                    return new JObject { ["cardData"] = new JObject { ["maskedPan"] = Pan, ["firstName"] = "SIM", ["lastName"] = "CARDHOLDER", ["expirationDate"] = "1230",
                        ["source"] = (string)(p["retrievalModes"] as JArray)?.FirstOrDefault() ?? "SWIPE", ["ksn"] = Ksn(), ["paymentType"] = "CREDIT", ["serviceCode"] = "201" } };
                case "startPinEntryOnCardReader":
                    return new JObject { ["pinData"] = new JObject { ["ksn"] = Ksn(), ["pin"] = Hash(Str(p, "maskedPan")), ["encryptionMethod"] = "DUKPT" } };
                case "startPhoneEntryOnCardReader": return new JObject { ["phoneData"] = new JObject { ["number"] = "5550" + (100 + counter % 900) } };
                case "startAmountConfirmationOnCardReader":
                    return new JObject { ["amountConfirmationData"] = new JObject { ["totalInMinorUnits"] = (int)MinorUnits(Str(p, "amount")),
                        ["currencyCode"] = Str(p, "currency"), ["transactionType"] = Str(p, "type"), ["confirmed"] = true } };
                case "startSignatureCaptureOnCardReader":
                    var bitmap = new JObject { ["data"] = Convert.ToBase64String(Encoding.ASCII.GetBytes("signature " + counter)), ["format"] = "PNG" };
                    return new JObject { ["signatureData"] = new JObject { ["signatureBitmap"] = bitmap, ["data"] = bitmap["data"], ["format"] = "PNG" } };
                case "startDeviceStatusOnCardReader":
                    return new JObject { ["deviceStatusData"] = new JObject { ["connectionStatus"] = "CONNECTED", ["batteryChargingState"] = "CHARGING",
                        ["batteryChargeLevelState"] = "NORMAL", ["batteryChargeLevel"] = 80, ["model"] = Model } };
                case "startRebootOnCardReader": return Events("CARD_READER_REBOOTED");
                case "startResetOnCardReader": return Events("CARD_READER_RESET");
                case "clearLorberioConfigurationsOnCardReader": return Events("CLEARED " + string.Join(",", p["lorberioConfigurations"] ?? new JArray()));
                case "updateKeysOnCardReader": return new JObject { ["responseData"] = "KEYS_UPDATED " + (p["keys"] as JArray ?? new JArray()).Count + " " + Str(p, "keyDate") };
                case "startPrintReceiptOnPrinter":
                    string text = Str(p["receipt"] as JObject, "formattedText") ?? "";
                    return Events("PRINTED " + text.Split(new[] { "~0A", "\n" }, StringSplitOptions.None).Length + " LINES ON " + Setting("printer", Printer));

                // Per-reader transaction processes and the keystore.
                case "startTransactionProcess":
                    string sn = Str(p, "deviceSerialNumber") ?? Readers[0];
                    processes[sn] = (int?)p["deviceConnectionPort"] ?? 0;
                    return ProcessInfo(sn);
                case "stopTransactionProcess":
                    sn = Str(p, "deviceSerialNumber") ?? processes.Keys.FirstOrDefault();
                    if (sn == null || !processes.Remove(sn)) status = "TRANSACTION_PROCESS_NOT_FOUND";
                    return new JObject { ["deviceSerialNumber"] = sn ?? "" };
                case "retrieveTransactionProcessInfo":
                    sn = Str(p, "deviceSerialNumber");
                    return new JObject { ["transactionProcessInfo"] = new JArray(processes.Keys.Where(k => sn == null || k == sn).Select(ProcessInfo)) };
                case "updateKeystoreInfo": return Events(Str(p, "keystorePath") == null ? "KEYSTORE_RELOADED" : "KEYSTORE_UPDATED " + Str(p, "keystorePath"));

                // Payment gateway.
                case "openPaymentGateway":
                    if (new[] { "merchantId", "userId", "pin" }.Any(k => string.IsNullOrEmpty(Str(p, k))))
                    {
                        status = "MISSING_REQUIRED_PARAMETER";
                        return new JObject { ["openPaymentGatewayData"] = new JObject { ["result"] = "FAILED" } };
                    }
                    pgId = "PG-" + Str(p, "merchantId") + "-" + ++counter;
                    gateways[pgId] = p;
                    return new JObject { ["openPaymentGatewayData"] = new JObject { ["result"] = "SUCCESS", ["paymentGatewayId"] = pgId },
                        ["accountInfo"] = new JObject { ["name"] = "Merchant " + Str(p, "merchantId"), ["currencyCode"] = "USD", ["isGratuitySupported"] = true,
                                                        ["isCreditSurchargeAllowed"] = true, ["creditSurchargePercent"] = SurchargePercent } };
                case "startPaymentTransaction":
                    bool manual = (p["cardEntryTypes"] as JArray ?? new JArray()).Any(e => (string)e == "MANUALLY_ENTERED");
                    if (manual && (bool?)p["requireAvsForManualKeyTransaction"] != false && Str(p["avsFields"] as JObject, "CARDHOLDER_ZIP") == null)
                    {
                        pending[chan] = p;
                        return new JObject { ["requiredInformation"] = new JArray("CARDHOLDER_ZIP") };
                    }
                    return Pay(p);
                case "continuePaymentTransaction":
                    if (!pending.TryGetValue(chan, out t)) return Declined("CHANNEL_NOT_WAITING");
                    pending.Remove(chan);
                    var avs = t["avsFields"] as JObject ?? new JObject();
                    foreach (var info in p.Properties().Where(i => i.Value.Type == JTokenType.String && i.Name != "chanId" && i.Name != "paymentGatewayId"))
                        avs[info.Name] = info.Value;
                    t["avsFields"] = avs;
                    return Pay(t);
                case "cancelPaymentTransaction":
                    if (!pending.Remove(chan)) return Declined("NOTHING_TO_CANCEL");
                    return new JObject { ["paymentTransactionData"] = new JObject { ["result"] = "CANCELED", ["approved"] = "false" } };
                case "linkedRefund":
                    if (!transactions.TryGetValue(Str(p, "originalTransId") ?? "", out t)) return Declined("ORIGINAL_TRANSACTION_NOT_FOUND");
                    long amount = Value(p["baseTransactionAmount"]), refunded = Value(t["amountRefunded"]);
                    if (amount > Value(t["amount"]) - refunded) return Declined("AMOUNT_EXCEEDS_REFUNDABLE");
                    t["amountRefunded"] = Money(refunded + amount, t);
                    var refund = new JObject(p) { ["transactionType"] = "LINKED_REFUND" };
                    return Pay(refund);
                case "tipAdjust":
                    if (!transactions.TryGetValue(Str(p, "originalTransId") ?? "", out t)) return Declined("ORIGINAL_TRANSACTION_NOT_FOUND");
                    long tip = Value(p["gratuityAmount"]);
                    t["tipAmount"] = Money(tip, t);
                    t["amount"] = Money(Value(t["baseAmount"]) + tip, t);
                    return Approved(t);
                case "calculateExtraCharge":
                    long baseAmount = Value(p["baseTransactionAmount"]);
                    long extra = (long)Math.Round(baseAmount * SurchargePercent / 100, MidpointRounding.AwayFromZero);
                    string cc = Str(p["baseTransactionAmount"] as JObject, "currencyCode") ?? "USD";
                    return new JObject { ["extraChargeLookupOutcome"] = new JObject { ["operationResult"] = new JObject { ["code"] = "ECLNone" },
                        ["extraChargeLookupType"] = "CREDIT_SURCHARGE", ["extraChargeType"] = "CREDIT_SURCHARGE", ["allowExtraCharge"] = true,
                        ["extraChargePercent"] = SurchargePercent, ["baseAmount"] = Money(baseAmount, cc), ["extraChargeAmount"] = Money(extra, cc),
                        ["totalAmount"] = Money(baseAmount + extra, cc) } };
                case "searchPaymentTransaction":
                    var found = transactions.Values.Where(x => Matches(p, "transId", x, "id") && Matches(p, "note", x, "note")
                        && Matches(p, "merchantTransactionReference", x, "merchantTransactionReference")
                        && (Str(p, "last4CC") == null || ((string)x["maskedPan"]).EndsWith(Str(p, "last4CC")))).ToList();
                    return new JObject { ["transactionSearchResults"] = new JObject { ["transactions"] = new JArray(found.Select(x => x.DeepClone())), ["status"] = Ok,
                                                                                      ["messages"] = new JArray(found.Count + " FOUND") } };
                case "printReceipt": case "emailReceipt": case "smsReceipt": case "fileReceipt":
                    if (!transactions.TryGetValue(Str(p, "transactionId") ?? "", out t))
                    {
                        status = "TRANSACTION_NOT_FOUND";
                        return new JObject();
                    }
                    var receipt = Approved(t);
                    receipt["eventQueue"] = new JArray(Event(method == "emailReceipt" ? "RECEIPT_EMAILED TO " + Str(p, "emailAddress")
                        : method == "smsReceipt" ? "RECEIPT_TEXTED TO " + Str(p, "phoneNumber")
                        : method == "fileReceipt" ? "RECEIPT_FILED AS receipt-" + t["id"] + ".txt" : "RECEIPT_PRINTED ON " + Setting("printer", Printer), null));
                    return receipt;
                case "validateAccount": return new JObject();
                case "validateBmsCredentials":
                    if (Str(gateways[pgId], "bmsUsername") == null) status = "INVALID_BMS_CREDENTIALS";
                    return new JObject();
                case "tlvUpdate": return Events("TLV_UPDATED " + (p["tlvList"] as JArray ?? new JArray()).Count);
                case "startTransactionOnCardReader": case "continueTransactionOnCardReader": case "cancelTransactionOnCardReader":
                    int txn; // cancel and continue name the transaction whose id their status polls use
                    return new JObject { ["transaction"] = new JObject { ["id"] = int.TryParse(Str(p, "id"), out txn) ? txn : ++counter, ["completed"] = true,
                        ["outcome"] = new JObject { ["result"] = method.StartsWith("cancel") ? "CANCELED" : "APPROVED" } } };
            }
            // Any other setter stores its parameters (read back by the getters above) and echoes them.
            if (method.StartsWith("set") || method.StartsWith("override") || method == "startConnectionConfigurationOnCardReader")
            {
                Remember(p);
                var echo = new JObject();
                foreach (var prop in p.Properties())
                    foreach (var inner in prop.Value is JObject o && prop.Name != "rebootTime" ? o.Properties() : new[] { prop })
                        echo[inner.Name] = inner.Value;
                return echo;
            }
            return null;
        }

        // Books a payment from its arguments: total = base + taxes + gratuity.
        JObject Pay(JObject p)
        {
            string type = Str(p, "transactionType") ?? "SALE";
            JObject original = null;
            if (Str(p, "originalTransId") != null && !transactions.TryGetValue(Str(p, "originalTransId"), out original))
                return Declined("ORIGINAL_TRANSACTION_NOT_FOUND");
            string cc = Str(p["baseTransactionAmount"] as JObject, "currencyCode") ?? "USD";
            long baseAmount = Value(p["baseTransactionAmount"]) + (p["taxAmounts"] as JArray ?? new JArray()).Sum(x => Value(x));
            long tip = Value(p["gratuityAmount"]);
            if (type == "VOID" && original != null)
            {
                original["state"] = "VOIDED";
                original["voidable"] = "false";
                baseAmount = Value(original["amount"]);
            }
            string id = "T-" + ++counter;
            var t = new JObject { ["id"] = id, ["result"] = "APPROVAL", ["transactionType"] = type, ["tenderType"] = Str(p, "tenderType") ?? "CARD",
                ["cardType"] = Str(p, "cardType") ?? "CREDITCARD", ["maskedPan"] = Pan, ["cardScheme"] = "VISA", ["authCode"] = "A" + counter.ToString("D5"),
                ["date"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"), ["state"] = "AUTHORIZED", ["voidable"] = "true", ["refundable"] = "true",
                ["tipAdjustable"] = "true", ["baseAmount"] = Money(baseAmount, cc), ["tipAmount"] = Money(tip, cc), ["amount"] = Money(baseAmount + tip, cc),
                ["amountRefunded"] = Money(0, cc) };
            foreach (string name in new[] { "note", "merchantTransactionReference", "invoiceNumber", "originalTransId" })
                if (Str(p, name) != null) t[name] = Str(p, name);
            transactions[id] = t;
            return Approved(t);
        }

        static JObject Approved(JObject t)
        {
            var data = (JObject)t.DeepClone();
            data["approved"] = "true";
            data["amountAuthorized"] = t["amount"].DeepClone();
            return new JObject { ["paymentTransactionData"] = data };
        }

        static JObject Declined(string reason)
        {
            return new JObject { ["paymentTransactionData"] = new JObject { ["result"] = "DECLINED", ["approved"] = "false", ["errors"] = new JArray(reason) } };
        }

        JObject ProcessInfo(string serial)
        {
            return new JObject { ["deviceSerialNumber"] = serial, ["deviceConnectionPort"] = processes[serial], ["transactionProcessWebServicePort"] = Port };
        }

        JObject CwsInfo()
        {
            return new JObject { ["port"] = Port, ["cwsVersion"] = "1.0.0", ["jvmSpecificationVersion"] = "-", ["jvmImplementationVersion"] = "-",
                                 ["osName"] = Environment.OSVersion.Platform.ToString(), ["osArch"] = Environment.Is64BitOperatingSystem ? "amd64" : "x86",
                                 ["osVersion"] = Environment.OSVersion.Version.ToString() };
        }

        static JObject Version(string name) { return new JObject { ["name"] = name + " stand-in", ["version"] = "1.0.0" }; }

        static JObject ReaderInfo(string serial)
        {
            return new JObject { ["entryModes"] = new JArray("SWIPE", "INSERT", "TAP", "MANUAL"), ["options"] = new JArray(), ["model"] = Model,
                                 ["name"] = "Simulated card reader", ["manufacturer"] = "Stand-in", ["serialNumber"] = serial ?? Readers[0],
                                 ["paymentAppName"] = "stand-in", ["paymentAppVersion"] = "1.0.0", ["emvCardReader"] = true };
        }

        void Remember(JObject p)
        {
            foreach (var prop in p.Properties()) settings[prop.Name] = prop.Value;
        }

        string Setting(string name, string fallback) { return Str(settings, name) ?? fallback; }

        string Ksn() { return "FFFF9876543210E" + (++counter).ToString("X5"); }

        static string Hash(string text)
        {
            using (var sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "").Substring(0, 16);
        }

        // "12.50" (major units) or "1250" (minor units) -> 1250.
        static long MinorUnits(string amount)
        {
            decimal d;
            if (!decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return 0;
            return amount.Contains(".") ? (long)(d * 100) : (long)d;
        }

        static JObject Money(long value, JObject like) { return Money(value, Str(like["amount"] as JObject, "currencyCode") ?? "USD"); }
        static JObject Money(long value, string currency) { return new JObject { ["amount"] = value, ["value"] = value, ["currencyCode"] = currency }; }
        static long Value(JToken money) { return (long?)money?["value"] ?? (long?)money?["amount"] ?? 0; }

        static bool Matches(JObject query, string name, JObject t, string field)
        {
            return Str(query, name) == null || Str(query, name) == (string)t[field];
        }

        // A string member, or null when it is missing, JSON null or empty.
        static string Str(JObject o, string name)
        {
            var v = o?[name];
            return v == null || v.Type == JTokenType.Null || (v.Type == JTokenType.String && (string)v == "") ? null : v.ToString();
        }
    }
}
