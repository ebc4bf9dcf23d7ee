// Stand-in for the host app's Application object (Windows.UI.Xaml), which only a Windows app has:
// the new instance becomes Current, and Exit ends the process with exit code 0, as closing the app does.
namespace Windows.UI.Xaml
{
    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }

        public void Exit() { System.Environment.Exit(0); }
    }
}
