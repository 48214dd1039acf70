/*
 * Rules of CWSWrapper that need no service: JsonHandler drops null members when it writes and
 * reads (so a reply with nulls still parses, and null inside a word stays), escapes flat string
 * maps, and log lines carry a level tag and a short local time stamp.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CWSWrapper;
using Xunit;

namespace Tests.CWSWrapper
{
    public class JsonAndLogRulesTests
    {
        [Fact]
        public void ReplyWithNullMembersStillParses()
        {
            var reply = new JsonHandler().Deserialize<CwsRestResponseBase<GetCwsLogLevelResults>>(
                "{\"requestId\":\"annulled\",\"statusDetails\":null,\"completed\":true,\"data\":{\"logLevel\":\"DEBUG\",\"completed\":null}}");
            Assert.True(reply.completed);
            Assert.Equal("annulled", reply.requestId);
            Assert.Null(reply.statusDetails);
            Assert.Equal("DEBUG", reply.data.GetLogLevel);
            Assert.False(reply.data.Completed);
        }

        [Fact]
        public void WrittenJsonHasNoNullMembersAndEscapedMaps()
        {
            var json = new JsonHandler();
            Assert.Equal("{\"online\":true}", json.Serialize(new PrinterData { online = true }));
            var map = new Dictionary<string, string> { ["a\"b"] = "c\\d", ["e"] = "f" };
            Assert.Equal("{\"a\\\"b\":\"c\\\\d\",\"e\":\"f\"}", json.SerializeDictionary(map, true));
            Assert.Equal("\"a\\\"b\":\"c\\\\d\",\"e\":\"f\"", json.SerializeDictionary(map, false));
        }

        [Fact]
        public void LogLinesStartWithLevelAndLocalTime()
        {
            Assert.Matches(new Regex(@"^INFO \d\d-\d\d \d\d:\d\d:\d\d sent$"), "sent".ToInfoFormat());
            Assert.StartsWith("ERROR ", "x".ToErrorFormat());
            Assert.StartsWith("WARN ", "x".ToWarningFormat());
            Assert.StartsWith("DEBUG ", "x".ToDebugFormat());
        }
    }
}
