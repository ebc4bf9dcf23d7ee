/*
 * Runs the components as a console process: each input line is either a command or a message
 * passed to the bridge, and every message the hub relays is printed to standard output until input
 * ends.
 */
using System;
using FBTVCastingBridge;
using Windows.UI.Xaml;

namespace Example
{
    /// <summary>
    /// Does the host app's part: creates the components, writes each relayed message to standard
    /// output, and hands them the lines read from standard input.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Constructing the Application sets Application.Current before the components are
            // created.
            new Application();
            var app = new AppCommunicator.AppCommunicator();
            var hub = new MessageHub();
            hub.add_MessageReceived((sender, e) => Console.WriteLine(e.Message));
            var bridge = new CastingBridgeCore(hub);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line == "close")
                {
                    app.CloseApp();
                }
                else if (line == "handshake")
                {
                    Console.WriteLine(bridge.GetVersionHandshakeDone());
                }
                else if (line == "handshake true" || line == "handshake false")
                {
                    bridge.SetVersionHandshakeDone(line == "handshake true");
                }
                else
                {
                    try
                    {
                        // Any other line is passed on as a message from "page". Text that is not a
                        // JSON object throws once the handshake is done, and its error goes to
                        // standard error without ending the loop.
                        bridge.OnCommMessage("page", line);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex.Message);
                    }
                }
            }
        }
    }
}
