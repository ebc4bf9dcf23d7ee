/*
 * Declares the public Windows Runtime classes Messenger, MessageReceivedEventArgs and
 * FBTVCastingBridge. Their constructors and methods are marked extern, so their bodies are
 * supplied outside C#. Each class also exposes IStringable.ToString explicitly. FBTVCastingBridge
 * carries AllowForWeb so that script in a WebView can call it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;


using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace FBTVCastingBridge
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(16777216)]
    public sealed class Messenger : IMessengerClass, Windows.Foundation.IStringable
    {
        /// <summary>
        /// Activatable names no factory here, so the class is created with no arguments.
        /// </summary>
        public extern Messenger();

        extern string Windows.Foundation.IStringable.ToString();
    }
}

namespace FBTVCastingBridge
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(typeof(IMessageReceivedEventArgsFactory), 16777216)]
    public sealed class MessageReceivedEventArgs : IMessageReceivedEventArgsClass, Windows.Foundation.IStringable
    {
        /// <summary>
        /// Activated through IMessageReceivedEventArgsFactory, which matches its single string
        /// argument.
        /// </summary>
        public extern MessageReceivedEventArgs([In] string message);

        extern string Windows.Foundation.IStringable.ToString();
    }
}

namespace FBTVCastingBridge
{
    [AllowForWeb]
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(typeof(IFBTVCastingBridgeFactory), 16777216)]
    public sealed class FBTVCastingBridge : IFBTVCastingBridgeClass, Windows.Foundation.IStringable
    {
        /// <summary>
        /// Activated through IFBTVCastingBridgeFactory, which takes the Messenger the bridge is
        /// bound to.
        /// </summary>
        public extern FBTVCastingBridge([In] global::FBTVCastingBridge.Messenger msg);

        /// <summary>
        /// Get and set pair for the handshake flag declared by IFBTVCastingBridgeClass.
        /// </summary>
        public extern bool GetVersionHandshakeDone();

        public extern void OnCommMessage([In] string to, [In] string message);

        public extern void SetVersionHandshakeDone([In] bool ver);

        extern string Windows.Foundation.IStringable.ToString();
    }
}
