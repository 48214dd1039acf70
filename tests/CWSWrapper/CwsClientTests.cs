/*
 * One test per job group of the CWS client, called as a point-of-sale program calls it, against
 * the card-payment service stand-in: searches and information, the payment gateway and payments,
 * receipts, reader prompts, reader control and settings, log level, keys and credentials, the
 * masked log file, and the failed replies the wrapper turns into results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CWSWrapper;
using CwsStandIn;
using Xunit;

namespace Tests.CWSWrapper
{
    [Collection("Cws")]
    public class CwsClientTests
    {
        /// <summary>
        /// xUnit creates one fixture instance for the Cws collection and gives that same instance
        /// to every test class in it, and tests in one collection do not run in parallel.
        /// </summary>
        readonly CwsStandInFixture cws;

        public CwsClientTests(CwsStandInFixture fixture)
        {
            cws = fixture;
        }

        /// <summary>
        /// Asserts that the gateway opened and returns its id, which the payment, receipt and
        /// validation calls need. bmsUser stays null unless given, and LogLevelKeysAndCredentials
        /// relies on that: without a BMS username ValidateBmsCredentials gives
        /// INVALID_BMS_CREDENTIALS, and with "bms-user" it gives SUCCESS.
        /// </summary>
        static string Open(CWS c, string bmsUser = null)
        {
            var open = c.OpenPaymentGateway(new OpenPaymentArgs { merchantId = "M100", userId = "U1", pin = "P1", bridgeMaintenanceSystemUsername = bmsUser }, null);
            Assert.Equal("SUCCESS", open.OpenPaymentData.result);
            return open.OpenPaymentData.paymentGatewayId;
        }

        /// <summary>
        /// The note carries the amount so a later search can identify the sale. For example, an
        /// amount of 1000 gives note "n1000", which the refund test reads back from
        /// TransactionSearch.
        /// </summary>
        static PaymentTransactionData Sale(CWS c, string pg, long amount)
        {
            var sale = c.PaymentTransaction(new PaymentArgs { paymentGatewayId = pg, transactionType = TransactionType.SALE, tenderType = TenderType.CARD,
                                                              baseTransactionAmount = new Money(CurrencyCode.USD, amount), note = "n" + amount }, null);
            Assert.Equal("true", sale.PaymentTransactionData.approved);
            return sale.PaymentTransactionData;
        }

        [Fact]
        public void SearchesAndInfoCallsDescribeServiceReadersAndPrinters()
        {
            cws.With(c =>
            {
                var events = new List<string>();
                // The reader list must equal CwsServer.Readers exactly, and the handler from
                // Collect must have recorded the search's start event.
                Assert.Equal(CwsServer.Readers, c.ReaderSearch(new CardReaderSearchArgs { timeout = 5, connect = true }, CwsStandInFixture.Collect(events)).readers);
                Assert.Contains("STARTED startCardReadersSearch", events);
                Assert.True(c.PrinterSearch(null).printerData.Single().online);
                // The port ApiInfo reports must be the fixture server's port, which shows the
                // client reached that server.
                Assert.Equal(cws.Server.Port, c.ApiInfo(null).CWSInfo.port);
                Assert.Equal("1.0.0", c.VersionInfo(null).CWSInfo.cwsVersion);
                Assert.NotEmpty(c.EnvironmentInfo(null).ComSdkInfo.runtimeInformation);
                Assert.Equal(CwsServer.Readers[0], c.CardReaderInfo(null).CardReaderInfo.serialNumber);
                Assert.True(c.PrinterInfo(null).PrinterInfo.online);
                var status = c.DeviceStatus(null);
                Assert.Equal("SUCCESS", status.StatusDetails);
                Assert.Equal(80, status.DeviceStatusData.batteryChargeLevel);
            });
        }

        [Fact]
        public void SaleNeedingInformationIsContinuedOrCancelled()
        {
            cws.With(c =>
            {
                string pg = Open(c);
                var args = new PaymentArgs { paymentGatewayId = pg, transactionType = TransactionType.SALE, tenderType = TenderType.CARD,
                                             cardEntryTypes = new[] { CardEntryType.MANUALLY_ENTERED }, baseTransactionAmount = new Money(CurrencyCode.USD, 1000),
                                             taxAmounts = new[] { new Money(CurrencyCode.USD, 80) }, gratuityAmount = new Money(CurrencyCode.USD, 150) };
                var asked = c.PaymentTransaction(args, null);
                Assert.Equal(new[] { "CARDHOLDER_ZIP" }, asked.requiredInformation);
                var done = c.ContinuePaymentTransaction(pg, asked.chanId, new Dictionary<string, string> { ["CARDHOLDER_ZIP"] = "12345" }, null);
                Assert.Equal("true", done.PaymentTransactionData.approved);
                // The approved amount adds base, tax and gratuity in minor units: 1000 + 80 + 150
                // = 1230.
                Assert.Equal(1230, done.PaymentTransactionData.amount.value);

                // Sending the same arguments again starts a second pending transaction with its
                // own chanId, and that one is cancelled.
                var cancelled = c.CancelPaymentTransaction(pg, c.PaymentTransaction(args, null).chanId, null);
                Assert.Equal("CANCELED", cancelled.PaymentTransactionData.result);
                // An unknown gateway id comes back as a status in StatusDetails and does not
                // throw.
                Assert.Equal("PAYMENT_GATEWAY_NOT_OPEN", c.PaymentTransaction(new PaymentArgs { paymentGatewayId = "PG-unknown" }, null).StatusDetails);
            });
        }

        [Fact]
        public void RefundTipExtraChargeAndSearchWorkOnEarlierSales()
        {
            cws.With(c =>
            {
                string pg = Open(c);
                var sale = Sale(c, pg, 1000);
                // A tip of 200 on the sale of 1000 makes the transaction amount 1200.
                Assert.Equal(1200, c.TipAdjust(pg, sale.id, new Money(CurrencyCode.USD, 200), false, null).PaymentTransactionData.amount.value);
                // 1500 exceeds the sale, so this refund is refused with an error list, and the
                // refund of 500 after it is accepted.
                var tooMuch = c.LinkedRefund(pg, sale.id, TenderType.CARD, null, new Money(CurrencyCode.USD, 1500), "back", null);
                Assert.Equal(new[] { "AMOUNT_EXCEEDS_REFUNDABLE" }, tooMuch.PaymentTransactionData.errors);
                var refund = c.LinkedRefund(pg, sale.id, TenderType.CARD, null, new Money(CurrencyCode.USD, 500), "back", null).PaymentTransactionData;
                Assert.Equal(TransactionType.LINKED_REFUND, refund.transactionType);
                Assert.Equal(500, refund.amount.value);

                var extra = c.CalculateExtraCharge(new CalculateExtraChargeArgs { paymentGatewayId = pg, baseTransactionAmount = new Money(CurrencyCode.USD, 1000) }, null).extraChargeLookupOutcome;
                Assert.True(extra.operationResult.isSuccess);
                // The total is the base plus the extra charge: 1000 + 30 = 1030.
                Assert.Equal(30, extra.extraChargeAmount.value);
                Assert.Equal(1030, extra.totalAmount.value);

                var found = c.TransactionSearch(new TransactionSearchArgs { paymentGatewayId = pg, transId = sale.id }, null).TransactionSearchData.transactions;
                Assert.Equal("n1000", found.Single().note);
                // Searching by the sale's id returns just that sale, and it shows the 500 refunded
                // above.
                Assert.Equal(500, found.Single().amountRefunded.value);
            });
        }

        [Fact]
        public void ReceiptsGoToPrinterEmailSmsAndFile()
        {
            cws.With(c =>
            {
                string pg = Open(c);
                string id = Sale(c, pg, 700).id;
                var events = new List<string>();
                var ne = CwsStandInFixture.Collect(events);
                c.PrintPaymentReceipt(new PrintPaymentArgs { paymentGatewayId = pg, transactionId = id }, ne);
                c.EmailPaymentReceipt(new EmailPaymentArgs { paymentGatewayId = pg, transactionId = id, emailAddress = "a@b.example" }, ne);
                c.SMSPaymentReceipt(new SMSPaymentArgs { paymentGatewayId = pg, transactionId = id, phoneNumber = "5550100" }, ne);
                c.FilePaymentReceipt(new PrintPaymentArgs { paymentGatewayId = pg, transactionId = id }, ne);
                // Filtering on the RECEIPT prefix drops other events. The four events must follow
                // the order of the four calls, and the filed receipt is named after the
                // transaction id.
                Assert.Equal(new[] { "RECEIPT_PRINTED ON SIM-PRINTER", "RECEIPT_EMAILED TO a@b.example", "RECEIPT_TEXTED TO 5550100", "RECEIPT_FILED AS receipt-" + id + ".txt" },
                             events.Where(e => e.StartsWith("RECEIPT")));
                // T-0 matches no sale, so the print is answered with a status and no exception.
                Assert.Equal("TRANSACTION_NOT_FOUND", c.PrintPaymentReceipt(new PrintPaymentArgs { paymentGatewayId = pg, transactionId = "T-0" }, null).StatusDetails);

                var printed = c.PrintReceipt("Total~0A7.00~0AThanks", "", null);
                Assert.StartsWith("PR-", printed.printRequestId);
                Assert.Equal("PRINTED 3 LINES ON SIM-PRINTER", printed.CWSEvents.Single().statusDetails);
            });
        }

        [Fact]
        public void ReaderPromptsReturnWhatTheReaderCaptured()
        {
            cws.With(c =>
            {
                var card = c.CardRead(new CardReadArgs { retrievalModes = new[] { "INSERT" } }, null).CardData;
                Assert.Equal("INSERT", card.source);
                Assert.EndsWith("1111", card.maskedPan);
                Assert.Equal(16, c.PinEntry(card.maskedPan, null).PinData.pin.Length);
                Assert.StartsWith("5550", c.PhoneEntry(null).PhoneData.number);
                Assert.Equal("PNG", c.SigCapture(null).SignatureData.signatureBitmap.format);
                var confirmed = c.AmountConf("12.50", "USD", TransactionType.SALE, false, null).AmountConfirmationData;
                // The amount passed as the text "12.50" comes back as 1250 minor units.
                Assert.Equal(1250, confirmed.totalInMinorUnits);
                Assert.True(confirmed.confirmed);
            });
        }

        [Fact]
        public void RebootResetAndReaderSettingsRoundTrip()
        {
            cws.With(c =>
            {
                var events = new List<string>();
                var ne = CwsStandInFixture.Collect(events);
                c.Reboot(ne);
                c.Reset(ne);
                c.ClearLorberioConfigurations(new List<LorberioConfigurationType> { LorberioConfigurationType.EMV_KEY_DATE }, ne);
                // Leaving out the STARTED events, the three commands must report in the order they
                // were called.
                Assert.Equal(new[] { "CARD_READER_REBOOTED", "CARD_READER_RESET", "CLEARED EMV_KEY_DATE" }, events.Where(e => !e.StartsWith("STARTED")));

                c.SetVolumeOnCardReader(VolumeLevel.HIGH, null);
                Assert.Equal(VolumeLevel.HIGH, c.GetCardReaderVolume(null).cardReaderVolumeData.volumeLevel);
                c.SetDailyRebootTime(new Time(4, 30), null);
                Assert.Equal(30, c.GetDailyRebootTime(null).dailyRebootTimeData.rebootTime.minute);
                Assert.Equal("SUCCESS", c.SetTimeZoneOnCardReader("Europe/Berlin", null).StatusDetails);
                Assert.Equal("SUCCESS", c.SetTmsUpdateCheckTimeWindowOnCardReader("02:00", 2, null).StatusDetails);
                // An empty printer argument with the second reader updates only the reader, and
                // ApiInfo then names that reader as preferred.
                var prefs = c.SetPrefs("", CwsServer.Readers[1], 0, null);
                Assert.True(prefs.readerUpdated && !prefs.printerUpdated);
                Assert.Equal(CwsServer.Readers[1], c.ApiInfo(null).preferredReader);
            });
        }

        [Fact]
        public void LogLevelKeysAndCredentials()
        {
            cws.With(c =>
            {
                c.SetCwsLogLevel(LogLevel.DEBUG, null);
                Assert.Equal(LogLevel.DEBUG, c.GetCwsLogLevel(null).GetLogLevel);
                // The reply gives the number of keys sent (one here) followed by the date passed
                // in.
                Assert.Equal("KEYS_UPDATED 1 20300101", c.UpdateKeys("20300101", new[] { new KeyData { rId = "A000000003" } }, null).ResponseData);
                string pg = Open(c);
                Assert.Equal("SUCCESS", c.ValidateAccount(pg, null).StatusDetails);
                Assert.Equal("INVALID_BMS_CREDENTIALS", c.ValidateBmsCredentials(pg, null).StatusDetails);
                Assert.Equal("SUCCESS", c.ValidateBmsCredentials(Open(c, "bms-user"), null).StatusDetails);
            });
        }

        [Fact]
        public void LogFileMasksMerchantAndCardData()
        {
            // The temporary file is passed to With as the log path, and finally deletes it even
            // when an assertion fails.
            string log = Path.GetTempFileName();
            try
            {
                cws.With(c =>
                {
                    // The user id, PIN and BMS password are marked values, so their absence from
                    // the log shows they were masked.
                    c.OpenPaymentGateway(new OpenPaymentArgs { merchantId = "M100", userId = "U-SECRET", pin = "4321", bridgeMaintenanceSystemPassword = "BMS-SECRET" }, null);
                    c.PinEntry("476173******0119", null);
                }, log);
                string text = File.ReadAllText(log);
                // Masked fields keep their JSON key, and their value becomes six asterisks.
                Assert.Contains("\"userId\":\"******\"", text);
                Assert.Contains("\"maskedPan\":\"******\"", text);
                Assert.DoesNotContain("U-SECRET", text);
                Assert.DoesNotContain("BMS-SECRET", text);
                Assert.DoesNotContain("4321", text);
                Assert.DoesNotContain("476173", text);
            }
            finally
            {
                File.Delete(log);
            }
        }

        [Fact]
        public void FailedRepliesEndTheCommandWithTheirStatus()
        {
            // A quote inside the PAN string makes the request malformed. The client reports
            // INVALID_REQUEST_FORMAT as its status and does not throw.
            cws.With(c => Assert.Equal("INVALID_REQUEST_FORMAT", c.PinEntry("4761\"0119", null).StatusDetails));

            // Binding to port 0 lets the system choose a free port. Stopping the listener right
            // away leaves that port with nothing listening, so every request is refused.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var nobody = new CWS(closedPort) { URL = "http://localhost:" + closedPort + "/rest/command" };
            nobody.Start(null, 0);
            try
            {
                // A failed connection ends both synchronous commands and callback-based searches
                // with a StatusDetails ending "CWS running?". Wait blocks until the search calls
                // back with its result.
                Assert.EndsWith("CWS running?", nobody.DeviceStatus(null).StatusDetails);
                Assert.EndsWith("CWS running?", CwsStandInFixture.Wait<ReaderSearchResults>(done => nobody.StartReaderSearch(new CardReaderSearchArgs { timeout = 5 }, null, r => done(r))).StatusDetails);
                Assert.EndsWith("CWS running?", CwsStandInFixture.Wait<PrinterSearchResults>(done => nobody.StartPrinterSearch(null, r => done(r))).StatusDetails);
            }
            finally
            {
                // Stop runs in finally, so the client started above is stopped even when an
                // assertion fails.
                nobody.Stop();
            }
        }
    }
}
