/*
 * Declares the Windows Runtime interfaces behind the bridge's runtime classes. Each is tied by
 * ExclusiveTo to one class, and most are also pinned by a GUID. The factory interfaces back the
 * constructors that take arguments, as named in the Activatable attributes. The two empty class
 * interfaces only give Messenger and MessageReceivedEventArgs a default interface.
 */
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;
using GuidAttribute = Windows.Foundation.Metadata.GuidAttribute;

namespace FBTVCastingBridge
{
    [ExclusiveTo(typeof(FBTVCastingBridge))]
    [Guid(0x39F8DDCB, 0x3DED, 0x5D9F, 0x56, 0x98, 0x98, 0xCC, 0x17, 0x9D, 0x12, 0xB0)]
    [Version(16777216)]
    internal interface IFBTVCastingBridgeClass
    {
        /// <summary>
        /// The to argument is part of the contract, but the implementation ignores it.
        /// </summary>
        void OnCommMessage([In] string to, [In] string message);

        /// <summary>
        /// Reports whether the handshake gate is open; the implementation decides when it changes.
        /// </summary>
        bool GetVersionHandshakeDone();

        void SetVersionHandshakeDone([In] bool ver);
    }

    [ExclusiveTo(typeof(FBTVCastingBridge))]
    [Guid(0xC5520B8A, 0xBDB4, 0x5575, 0x64, 0xB0, 0x21, 0x90, 0x6B, 0x32, 0xC5, 0x9F)]
    [Version(16777216)]
    internal interface IFBTVCastingBridgeFactory
    {
        /// <summary>
        /// Builds a bridge bound to the given Messenger instance.
        /// </summary>
        FBTVCastingBridge CreateFBTVCastingBridge([In] Messenger msg);
    }

    [ExclusiveTo(typeof(MessageReceivedEventArgs))]
    [Guid(0xFD0C92E3, 0x5AB8, 0x5685, 0x75, 0x92, 0xFD, 0xDA, 0x3A, 0x33, 0x62, 0x4B)]
    [Version(16777216)]
    internal interface IMessageReceivedEventArgsFactory
    {
        /// <summary>
        /// Backs the MessageReceivedEventArgs constructor that takes the message text.
        /// </summary>
        MessageReceivedEventArgs CreateMessageReceivedEventArgs([In] string message);
    }

    [ExclusiveTo(typeof(Messenger))]
    [Version(16777216)]
    internal interface IMessengerClass
    {
    }

    [ExclusiveTo(typeof(MessageReceivedEventArgs))]
    [Version(16777216)]
    internal interface IMessageReceivedEventArgsClass
    {
    }
}
