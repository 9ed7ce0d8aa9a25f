// Stands in for the Silverlight 5 runtime, the SDK's Label and the Toolkit's BusyIndicator: the members that
// GeoSearch calls. Nothing is drawn: what a control would show is written to standard output when it changes.
namespace System.Windows
{
    using System;
    using System.Windows.Threading;

    public class UIElement
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex)
        {
            this.ExceptionObject = ex;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        internal void OnStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            this.UnhandledException?.Invoke(this, e);
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            // Writes the text to standard output and returns at once, where Silverlight shows a
            // modal dialog.
            Console.WriteLine(messageBoxText);
        }
    }
}

namespace System.Windows.Threading
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    // The UI thread's queue; the host runs it, and WebClient posts its completion to it.
    public class Dispatcher : SynchronizationContext
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private int operations;

        public void BeginInvoke(Action a)
        {
            this.queue.Add(a);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            this.BeginInvoke(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref this.operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref this.operations);
            this.BeginInvoke(() => { });
        }

        // Waits for work while a web request is under way; else takes only what is queued.
        internal bool TryTake(out Action work)
        {
            return this.queue.TryTake(out work, Volatile.Read(ref this.operations) > 0 ? Timeout.Infinite : 0);
        }
    }
}

namespace System.Windows.Input
{
    using System.Windows;

    public enum Key
    {
        Enter
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class KeyEventArgs : RoutedEventArgs
    {
        public Key Key { get; set; }
    }
}

namespace System.Windows.Controls
{
    using System;
    using System.Collections;
    using System.Windows;
    using System.Windows.Input;

    public class UserControl : UIElement
    {
    }

    public class TextBox : UIElement
    {
        public event KeyEventHandler KeyDown;

        public string Text { get; set; }

        internal void OnKeyDown(KeyEventArgs e)
        {
            this.KeyDown?.Invoke(this, e);
        }
    }

    public class Button : UIElement
    {
        public event EventHandler<RoutedEventArgs> Click;
    }

    public class ListBox : UIElement
    {
        // What the XAML's ItemTemplate shows of an item.
        public Func<object, string> ItemTemplate { get; set; }

        public IEnumerable ItemsSource
        {
            set
            {
                // A null source throws here when it is enumerated, whereas Silverlight's
                // ItemsSource accepts null and clears the list. Items are printed once, not kept
                // or bound.
                foreach (object item in value)
                {
                    Console.WriteLine(this.ItemTemplate(item));
                }
            }
        }
    }

    // The SDK's Label (System.Windows.Controls.Data.Input).
    public class Label : UIElement
    {
        public object Content
        {
            set
            {
                Console.WriteLine(value);
            }
        }
    }

    // The Toolkit's BusyIndicator (System.Windows.Controls.Toolkit).
    public class BusyIndicator : UIElement
    {
        private bool isBusy;

        public bool IsBusy
        {
            set
            {
                if (value != this.isBusy)
                {
                    Console.WriteLine(value ? "[busy]" : "[not busy]");
                }

                this.isBusy = value;
            }
        }
    }
}

namespace System.Windows.Browser
{
    using System;

    public class HtmlWindow
    {
        public void Eval(string code)
        {
            // Prints the script instead of running it in the page, and returns nothing, where
            // Silverlight's Eval returns the script's result.
            Console.WriteLine(code);
        }
    }

    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
