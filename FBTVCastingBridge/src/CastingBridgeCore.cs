/*
 * Forwards incoming text messages to a message hub as JSON envelopes, but only once a version
 * handshake has been seen. OnCommMessage opens that gate when a message mentions a version
 * response, then wraps that message and every later one and raises it through
 * MessageHub.OnMessageReceived. The get and set pair can read or force the gate from outside.
 */
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace FBTVCastingBridge
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(typeof(IFBTVCastingBridgeFactory), 16777216)]
    [AllowForWeb]
    internal sealed class CastingBridgeCore : IFBTVCastingBridgeClass
    {
        private readonly MessageHub msg;
        private static readonly string appName = "FB4xbox";
        /// <summary>
        /// Starts false, so messages arriving before the handshake are dropped;
        /// SetVersionHandshakeDone(false) closes the gate again.
        /// </summary>
        private bool versionHandshakeDone = false;

        public CastingBridgeCore([In] MessageHub msg)
        {
            this.msg = msg;
        }

        public bool GetVersionHandshakeDone()
        {
            return versionHandshakeDone;
        }

        public void SetVersionHandshakeDone(bool ver)
        {
            this.versionHandshakeDone = ver;
        }

        public void OnCommMessage(string to, string message)
        {
            // A plain substring test on the raw text, so the marker opens the gate wherever it
            // appears in the message.
            if (message.Contains("version_response"))
            {
                versionHandshakeDone = true;
            }

            if (versionHandshakeDone)
            {
                var json = new Windows.Data.Json.JsonObject();
                json.Add("event",
                    Windows.Data.Json.JsonValue.CreateStringValue("message"));
                json.Add("from",
                    Windows.Data.Json.JsonValue.CreateStringValue(appName));
                // Parse needs the message to be a JSON object and throws otherwise, so no event is
                // raised. Example: {"a":1} becomes
                // {"event":"message","from":"FB4xbox","data":{"a":1}}.
                json.Add("data",
                    Windows.Data.Json.JsonObject.Parse(message));

                msg.OnMessageReceived(json.ToString());
            }
        }
    }
}
