/*
 * CWSTransactionWsManager against the card-payment service stand-in over HTTPS with the stand-in's
 * certificate pinned: starting, listing and stopping a reader's transaction process, calls routed
 * to that reader's own client (information, gateway, payment), the keystore update through the
 * local client, and a wrong pinned fingerprint refusing the connection.
 */
using System;
using System.Linq;
using System.Threading;
using CWSWrapper;
using CwsStandIn;
using Xunit;

namespace Tests.CWSWrapper
{
    [Collection("Cws")]
    public class CwsManagerTests
    {
        readonly CwsServer server;

        public CwsManagerTests(CwsStandInFixture fixture)
        {
            server = fixture.Server;
        }

        CWSTransactionWsManager Manager(string fingerprint)
        {
            var m = CWSTransactionWsManager.Instance;
            m.initialize();
            m.setRootCwsServerPort(server.Port);
            m.setCwsServerAddress("localhost", fingerprint);
            // Both clients get the same short DelayMillis that the fixture gives its own client.
            m.RemoteCWS.DelayMillis = m.LocalCWS.DelayMillis = 5;
            m.RemoteCWS.Start(null, 0);
            m.LocalCWS.Start(null, 0);
            return m;
        }

        // Start, stop and retrieve are refused while the remote client still finishes the previous one.
        static T Remote<T>(CWSTransactionWsManager m, Func<Action<T>, bool> start)
        {
            // SpinUntil returns false after 5000 ms. A remote client that stays busy therefore
            // fails the test here, instead of showing up later as a "refused" failure inside Wait.
            Assert.True(SpinWait.SpinUntil(() => !m.RemoteCWS.IsExecuting(), 5000));
            return CwsStandInFixture.Wait(start);
        }

        static TransactionProcessResult StartProcess(CWSTransactionWsManager m, string serial)
        {
            // The connection port 4 is read back from the process listing in the lifecycle fact,
            // which shows that the request's fields reach the service.
            var request = new TransactionProcessRequest { deviceSerialNumber = serial, deviceConnectionPort = 4 };
            return Remote<TransactionProcessResult>(m, done => m.StartTransactionProcess(request, null, done.Invoke));
        }

        [Fact]
        public void ReaderProcessLifecycleRoutesCallsToTheReader()
        {
            var m = Manager(server.Fingerprint);
            try
            {
                string serial = CwsServer.Readers[1];
                var started = StartProcess(m, serial);
                Assert.True(string.IsNullOrEmpty(started.Error), started.Error);
                Assert.Equal(server.Port, started.transactionProcessWebServicePort);
                Assert.Equal("localhost", started.cwsServerAddress);
                // Listing is also a remote-client call, so it goes through Remote and waits for
                // the start to finish first.
                var listed = Remote<TransactionProcessInfoResult>(m, done => m.RetrieveTransactionProcessInfo(null, null, done.Invoke));
                Assert.Equal(4, listed.transactionProcessResult.Single(r => r.deviceSerialNumber == serial).deviceConnectionPort);

                // Per-reader calls skip Remote. They go to the client kept for that serial, and
                // the reply carries that reader's own serial.
                var info = CwsStandInFixture.Wait<ApiInfoResults>(done => m.StartApiInfo(serial, null, done.Invoke));
                Assert.Equal(serial, info.CardReaderInfo.serialNumber);
                // OpenPaymentGateway answers synchronously. Its gateway id is what the sale below
                // must carry.
                string pg = m.OpenPaymentGateway(serial, new OpenPaymentArgs { merchantId = "M7", userId = "U", pin = "P" }, null).OpenPaymentData.paymentGatewayId;
                var sale = new PaymentArgs { paymentGatewayId = pg, transactionType = TransactionType.SALE, baseTransactionAmount = new Money(CurrencyCode.USD, 999) };
                // The payment callback has two arguments, and only the result is passed on to
                // Wait.
                var paid = CwsStandInFixture.Wait<PaymentTransactionResults>(done => m.StartPaymentTransaction(serial, sale, null, (r, w) => done(r)));
                Assert.Equal(serial, paid.deviceSerialNumber);
                Assert.Equal(999, paid.PaymentTransactionData.amountAuthorized.value);
                sale.paymentGatewayId = "PG-other";
                // A gateway id that was not opened for this reader is answered with
                // INVALID_REQUIRED_PARAMETER instead of a payment.
                Assert.Equal("INVALID_REQUIRED_PARAMETER", CwsStandInFixture.Wait<PaymentTransactionResults>(done => m.StartPaymentTransaction(serial, sale, null, (r, w) => done(r))).StatusDetails);

                var keystore = CwsStandInFixture.Wait<CwsResultBase>(done => m.updateKeystoreInfo(new UpdateKeystoreInfoRequest { keystorePath = "/tmp/ks" }, null, done.Invoke));
                Assert.Equal("KEYSTORE_UPDATED /tmp/ks", keystore.CWSEvents.Single().statusDetails);

                var request = new TransactionProcessRequest { deviceSerialNumber = serial };
                // The first stop succeeds and the second finds no process. After that, the
                // reader's client no longer answers StartApiInfo with information, only with
                // INVALID_REQUIRED_PARAMETER.
                Assert.True(string.IsNullOrEmpty(Remote<TransactionProcessResult>(m, done => m.StopTransactionProcess(request, null, done.Invoke)).Error));
                Assert.Equal("TRANSACTION_PROCESS_NOT_FOUND", Remote<TransactionProcessResult>(m, done => m.StopTransactionProcess(request, null, done.Invoke)).Error);
                Assert.Equal("INVALID_REQUIRED_PARAMETER", CwsStandInFixture.Wait<ApiInfoResults>(done => m.StartApiInfo(serial, null, done.Invoke)).StatusDetails);
            }
            finally
            {
                m.cleanup();
            }
        }

        [Fact]
        public void WrongPinnedFingerprintRefusesTheService()
        {
            var m = Manager(new string('0', 40));
            try
            {
                // With the pin not matching, the start reports an error ending in "CWS running?"
                // and no process exists for the reader. A later device-status call for it
                // therefore gets INVALID_REQUIRED_PARAMETER.
                var started = StartProcess(m, CwsServer.Readers[0]);
                Assert.EndsWith("CWS running?", started.Error);
                var status = CwsStandInFixture.Wait<DeviceStatusResults>(done => m.StartDeviceStatus(CwsServer.Readers[0], null, done.Invoke));
                Assert.Equal("INVALID_REQUIRED_PARAMETER", status.StatusDetails);
            }
            finally
            {
                m.cleanup();
            }
        }
    }
}
