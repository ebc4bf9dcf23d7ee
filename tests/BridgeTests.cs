/*
 * Checks the bridge through a hub whose handler records each relayed message. xUnit makes a new
 * instance per test, so each test starts with an empty list, a fresh hub and a bridge that has not
 * done its handshake. The last test runs the built example under mono as a separate process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using FBTVCastingBridge;
using Xunit;

namespace Tests
{
    public class BridgeTests
    {
        private readonly List<string> received = new List<string>();
        private readonly MessageHub hub = new MessageHub();
        private readonly CastingBridgeCore bridge;

        public BridgeTests()
        {
            hub.add_MessageReceived((sender, e) => received.Add(e.Message));
            bridge = new CastingBridgeCore(hub);
        }

        [Fact]
        public void RelaysMessagesOnlyAfterTheVersionResponse()
        {
            // A message other than the version response is dropped while the handshake is not
            // done.
            bridge.OnCommMessage("page", "{\"type\":\"hello\"}");
            Assert.Empty(received);

            bridge.OnCommMessage("page", "{\"type\":\"version_response\"}");
            bridge.OnCommMessage("page", "{\"a\":[1,true],\"b\":{\"c\":\"d\"}}");

            // Each relayed message is wrapped in an envelope with event, from and data, where data
            // is the parsed object written back compactly. The version response itself is the
            // first message relayed.
            Assert.Equal(new[]
            {
                "{\"event\":\"message\",\"from\":\"FB4xbox\",\"data\":{\"type\":\"version_response\"}}",
                "{\"event\":\"message\",\"from\":\"FB4xbox\",\"data\":{\"a\":[1,true],\"b\":{\"c\":\"d\"}}}"
            }, received);
        }

        [Fact]
        public void ForcedHandshakeStateDecidesWhatIsRelayed()
        {
            bridge.SetVersionHandshakeDone(true);
            Assert.True(bridge.GetVersionHandshakeDone());
            bridge.OnCommMessage("page", "{}");
            Assert.Single(received);

            // Setting the state back to false stops relaying, so the count stays at one.
            bridge.SetVersionHandshakeDone(false);
            bridge.OnCommMessage("page", "{}");
            Assert.Single(received);
        }

        [Fact]
        public void TextThatIsNotAJsonObjectThrowsAfterTheHandshake()
        {
            bridge.SetVersionHandshakeDone(true);
            Assert.ThrowsAny<Exception>(() => bridge.OnCommMessage("page", "not json"));
            Assert.Empty(received);
        }

        [Fact]
        public void RemovedHandlerGetsNothing()
        {
            var removed = new List<string>();
            // The token returned by add identifies just that handler, so removing it leaves the
            // constructor's handler attached.
            hub.remove_MessageReceived(hub.add_MessageReceived((sender, e) => removed.Add(e.Message)));
            bridge.SetVersionHandshakeDone(true);
            bridge.OnCommMessage("page", "{}");
            Assert.Empty(removed);
            Assert.Single(received);
        }

        [Fact]
        public void CloseEndsTheExampleWithExitCodeZero()
        {
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var example = Process.Start(start))
            {
                // With the handshake forced done, the JSON line would be printed if the process
                // were still reading. Empty output therefore shows that close ended it first.
                example.StandardInput.Write("handshake true\nclose\n{\"a\":1}\n");
                // Closing input lets the example's loop end on its own, so ReadToEnd cannot wait
                // forever.
                example.StandardInput.Close();
                Assert.Equal("", example.StandardOutput.ReadToEnd());
                example.WaitForExit();
                Assert.Equal(0, example.ExitCode);
            }
        }
    }
}
