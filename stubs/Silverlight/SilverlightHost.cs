// Stands in for the Silverlight plug-in that hosts GeoSearch in a web page: the program's start. It runs one UI
// thread, types each line of standard input into the page's text box and presses Enter, then runs that thread
// until the work, and any web request that it started, is done.
namespace System.Windows.Interop
{
    using System;
    using System.Threading;
    using System.Windows.Input;
    using System.Windows.Threading;
    using GeoSearch;

    public static class SilverlightHost
    {
        public static void Main()
        {
            Dispatcher dispatcher = Deployment.Current.Dispatcher;
            SynchronizationContext.SetSynchronizationContext(dispatcher);
            App app = new App();
            app.OnStartup();
            MainPage page = (MainPage)app.RootVisual;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                page.txtPlace.Text = line;
                Action work = () => page.txtPlace.OnKeyDown(new KeyEventArgs { Key = Key.Enter });
                do
                {
                    Run(app, work);
                }
                while (dispatcher.TryTake(out work));
            }

            app.OnExit();
        }

        // An exception that escapes the UI thread goes to the application; unhandled, it ends the program.
        private static void Run(Application app, Action work)
        {
            try
            {
                work();
            }
            catch (Exception ex)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(ex);
                app.OnUnhandledException(e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }
    }
}
