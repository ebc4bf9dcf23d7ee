/*
 * Gives callers one way to shut down the running XAML app.
 */
using Windows.UI.Xaml;

namespace AppCommunicator
{
    public sealed class AppCommunicator
    {
        
        public void CloseApp()
        {
            // Exits through the current process's Application instance.
            Application.Current.Exit();
        }
    }
}
