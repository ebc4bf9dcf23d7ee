/*
 * Raises a MessageReceived event carrying a string, using explicit Windows Runtime add and remove
 * accessors. Handlers live in an EventRegistrationTokenTable that is created lazily on first
 * access. OnMessageReceived reads its invocation list and calls the handlers synchronously on the
 * caller's thread.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation.Metadata;

namespace FBTVCastingBridge
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(16777216)]
    internal sealed class MessageHub : IMessengerClass
    {
        /// <summary>
        /// Stays null until the first add, remove or raise; GetOrCreateEventRegistrationTokenTable
        /// fills it through the ref argument.
        /// </summary>
        private EventRegistrationTokenTable<EventHandler<MessageReceivedArgs>> messageReceivedTokenTable;
        /// <summary>
        /// The returned token is what remove_MessageReceived needs later to detach this handler.
        /// </summary>
        public EventRegistrationToken add_MessageReceived(EventHandler<MessageReceivedArgs> value) { return EventRegistrationTokenTable<EventHandler<MessageReceivedArgs>>.GetOrCreateEventRegistrationTokenTable(ref messageReceivedTokenTable).AddEventHandler(value); }

        public void remove_MessageReceived(EventRegistrationToken value) { EventRegistrationTokenTable<EventHandler<MessageReceivedArgs>>.GetOrCreateEventRegistrationTokenTable(ref messageReceivedTokenTable).RemoveEventHandler(value); }


        internal void OnMessageReceived(string message)
        {
            // InvocationList is null when no handler is registered, hence the check below.
            var handler = EventRegistrationTokenTable<EventHandler<MessageReceivedArgs>>.GetOrCreateEventRegistrationTokenTable(ref messageReceivedTokenTable).InvocationList;
            if (handler != null)
            {
                handler(this, new MessageReceivedArgs(message));
            }
        }

        public MessageHub()
        {
        }
    }
}
