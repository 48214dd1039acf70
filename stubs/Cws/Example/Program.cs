/*
 * Example caller of CWSWrapper.CWS against the card-payment service stand-in (stubs/Cws): searches
 * for card readers, opens the payment gateway, runs a sale and prints its receipt, writing what
 * came back. Run the stand-in first, then: CwsExample <port>
 */
using System;
using CWSWrapper;

/// <summary>
/// Runs the reader search, gateway open, sale and receipt in that order, reusing the gateway id
/// from the open for the sale and receipt, and stops the wrapper in finally even when a call
/// throws.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 9790;
        var cws = new CWS(port) { URL = "http://localhost:" + port + "/rest/command", DelayMillis = 100 };
        NotifyCWSEvent show = e => Console.WriteLine("  event: " + e.statusDetails);
        cws.Start(null, 0);
        try
        {
            var readers = cws.ReaderSearch(new CardReaderSearchArgs { timeout = 10, connect = true }, show);
            Console.WriteLine("Card readers: " + string.Join(", ", readers.readers));

            var open = cws.OpenPaymentGateway(new OpenPaymentArgs { merchantId = "M100", userId = "clerk", pin = "1234" }, show);
            string gateway = open.OpenPaymentData.paymentGatewayId;
            Console.WriteLine("Gateway: " + open.OpenPaymentData.result + ", id " + gateway + ", account " + open.AccountInfo.name);

            var sale = cws.PaymentTransaction(new PaymentArgs
            {
                paymentGatewayId = gateway, transactionType = TransactionType.SALE, tenderType = TenderType.CARD,
                baseTransactionAmount = new Money(CurrencyCode.USD, 1250), taxAmounts = new[] { new Money(CurrencyCode.USD, 100) },
            }, show).PaymentTransactionData;
            Console.WriteLine("Sale " + sale.id + ": " + sale.result + ", approved " + sale.approved + ", " + sale.amount.value + " " + sale.amount.currencyCode
                              + " minor units, card " + sale.maskedPan + ", auth code " + sale.authCode);

            var receipt = cws.PrintPaymentReceipt(new PrintPaymentArgs { paymentGatewayId = gateway, transactionId = sale.id }, show);
            Console.WriteLine("Receipt: " + receipt.StatusDetails);
        }
        finally
        {
            cws.Stop();
        }
    }
}
