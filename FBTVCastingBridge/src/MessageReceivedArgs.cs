/*
 * Immutable payload for MessageReceived events: the constructor stores the message string and
 * Message returns it unchanged.
 */
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace FBTVCastingBridge
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(typeof(IMessageReceivedEventArgsFactory), 16777216)]
    internal sealed class MessageReceivedArgs : IMessageReceivedEventArgsClass
    {
        public MessageReceivedArgs([In] string message)
        {
            this.Message = message;
        }

        /// <summary>
        /// Get-only, so the text cannot change after the event is raised.
        /// </summary>
        public string Message { get; }
    }
}
