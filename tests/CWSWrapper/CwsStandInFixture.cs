/*
 * Shared set-up for the tests that talk to the card-payment service stand-in: one stand-in on a
 * free port for the "Cws" collection, whose tests run one after another because the wrapper's
 * certificate check, trace listeners and log level are process-wide. With runs a started CWS
 * client over plain HTTP against it and stops the client's worker thread afterwards; Wait turns a
 * Start* call into its result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CWSWrapper;
using CwsStandIn;
using Xunit;

namespace Tests.CWSWrapper
{
    public sealed class CwsStandInFixture : IDisposable
    {
        public readonly CwsServer Server = new CwsServer(0);

        public void Dispose()
        {
            Server.Dispose();
        }

        public void With(Action<CWS> body, string logFile = null)
        {
            var cws = new CWS(Server.Port) { DelayMillis = 5, MaxWaitMillis = 10000 };
            cws.URL = "http://localhost:" + Server.Port + "/rest/command";
            cws.Start(logFile, logFile == null ? 0 : 1);
            try
            {
                body(cws);
            }
            finally
            {
                cws.Stop();
            }
        }

        public static T Wait<T>(Func<Action<T>, bool> start)
        {
            var results = new BlockingCollection<T>();
            bool queued = start(results.Add); // false: refused, or answered at once by the manager
            T result;
            Assert.True(results.TryTake(out result, queued ? 20000 : 0), queued ? "no completion within 20 s" : "refused");
            return result;
        }

        public static NotifyCWSEvent Collect(List<string> events)
        {
            return e => { lock (events) events.Add(e.statusDetails); };
        }
    }

    [CollectionDefinition("Cws")]
    public class CwsCollection : ICollectionFixture<CwsStandInFixture>
    {
    }
}
