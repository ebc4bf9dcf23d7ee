using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace FBTVCastingBridge
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(typeof(IMessageReceivedEventArgsFactory), 16777216)]
    internal sealed partial class MessageReceivedArgs : IMessageReceivedEventArgsClass
    {
        /// <summary>
        /// The message string is stored as given, with no null check or copy beyond the assignment.
        /// </summary>
        public MessageReceivedArgs([In] System.String message)
        {
            this.Message = message;
        }

        public System.String Message { get; }
    }
}
