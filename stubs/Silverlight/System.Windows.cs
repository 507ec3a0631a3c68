// Stand-in for Silverlight's System.Windows assemblies and its browser plug-in: only what SilverlightNaited uses.
// Elements are XElements named after their type, so a page prints itself as XAML; Run reads actions from standard input.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set => field ??= value; } // set once, as in Silverlight

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            using var xaml = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString);
            var root = XElement.Load(xaml);
            if (component is UIElement page) Copy(component, page, root);
        }

        static void Copy(object component, XElement element, XElement xaml)
        {
            foreach (var attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                element.SetAttributeValue(name, attribute.Value);
                var eventInfo = element.GetType().GetEvent(name);
                eventInfo?.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, attribute.Value));
                if (name == "Name") component.GetType().GetField(attribute.Value, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, element);
            }
            foreach (var child in xaml.Elements())
            {
                var type = typeof(UIElement).Assembly.GetTypes().First(t => t.Name == child.Name.LocalName && t.IsSubclassOf(typeof(UIElement)));
                var created = (XElement)Activator.CreateInstance(type);
                element.Add(created);
                Copy(component, created, child);
            }
        }

        // The plug-in's part: start the app on a fresh page, then play the user's actions.
        public void Run(string[] args)
        {
            HtmlPage.Document.QueryString.Clear();
            DispatcherTimer.Started.Clear();
            var startup = new StartupEventArgs();
            foreach (var arg in args)
            {
                var pair = arg.TrimStart('?').Split('=', 2);
                (arg.StartsWith('?') ? HtmlPage.Document.QueryString : startup.InitParams)[pair[0]] = pair[1];
            }
            Startup?.Invoke(this, startup);
            Console.WriteLine(RootVisual);
            for (string line; (line = Console.ReadLine()) != null; Console.WriteLine(RootVisual))
            {
                try
                {
                    Act(line.Split(' ', 3));
                }
                catch (Exception exception)
                {
                    var unhandled = new ApplicationUnhandledExceptionEventArgs(exception);
                    UnhandledException?.Invoke(this, unhandled);
                    if (!unhandled.Handled) throw;
                }
            }
            Exit?.Invoke(this, EventArgs.Empty);
        }

        void Act(string[] action)
        {
            var page = RootVisual.Descendants();
            switch (action[0])
            {
                case "type":
                    page.First(e => (string)e.Attribute("Name") == action[1]).SetAttributeValue("Text", action.Length > 2 ? action[2] : "");
                    break;
                case "click":
                    page.OfType<Button>().First(b => (string)b.Content == action[1]).OnClick();
                    break;
                case "mouse":
                    var point = new Point(double.Parse(action[1]), double.Parse(action[2]));
                    var mouse = new MouseButtonEventArgs(point);
                    var canvas = page.OfType<Canvas>().First();
                    canvas.Elements().OfType<UIElement>().LastOrDefault(e => Holds(e, "Canvas.Left", "Width", point.X) && Holds(e, "Canvas.Top", "Height", point.Y))?.OnMouseLeftButtonDown(mouse);
                    canvas.OnMouseLeftButtonDown(mouse);
                    break;
                case "wait":
                    foreach (var timer in DispatcherTimer.Started) timer.Pass(double.Parse(action[1]));
                    break;
            }
        }

        static bool Holds(XElement element, string start, string size, double point)
        {
            var from = (double?)element.Attribute(start) ?? 0;
            return point >= from && point < from + ((double?)element.Attribute(size) ?? 0);
        }
    }

    public class StartupEventArgs : EventArgs
    {
        public IDictionary<string, string> InitParams { get; } = new Dictionary<string, string>();
    }

    public class ApplicationUnhandledExceptionEventArgs(Exception exception) : EventArgs
    {
        public Exception ExceptionObject => exception;
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public static class MessageBox
    {
        /// <summary>
        /// Writes the text to standard output and returns nothing, where Silverlight shows a modal
        /// dialog and returns a MessageBoxResult.
        /// </summary>
        public static void Show(string messageBoxText) => Console.WriteLine("MessageBox: " + messageBoxText);
    }

    public record struct Point(double X, double Y);

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : XElement
    {
        public UIElement() : base("UIElement") => Name = GetType().Name;
        public event MouseButtonEventHandler MouseLeftButtonDown;
        internal void OnMouseLeftButtonDown(MouseButtonEventArgs e) => MouseLeftButtonDown?.Invoke(this, e);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlDocument Document { get; } = new();
        public static HtmlWindow Window { get; } = new();
    }

    public class HtmlDocument
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Prints the script instead of running it, whereas Silverlight's Eval runs it in the
        /// browser and returns its result.
        /// </summary>
        public void Eval(string code) => Console.WriteLine("Eval: " + code);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement { }

    public class Panel : UIElement
    {
        /// <summary>
        /// The panel is its own child list, so Children.Add puts the element straight under the
        /// panel's XML, not into a UIElementCollection as in Silverlight.
        /// </summary>
        public Panel Children => this;
    }

    public class Grid : Panel { }

    public class StackPanel : Panel { }

    public class Canvas : Panel
    {
        public static void SetLeft(UIElement element, double length) => element.SetAttributeValue("Canvas.Left", length);
        public static void SetTop(UIElement element, double length) => element.SetAttributeValue("Canvas.Top", length);
    }

    public class Button : UIElement
    {
        public object Content { get => (string)Attribute("Content"); set => SetAttributeValue("Content", value); }
        public event RoutedEventHandler Click;
        internal void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBox : UIElement
    {
        public string Text { get => (string)Attribute("Text") ?? ""; set => SetAttributeValue("Text", value); }
    }

    public class TextBlock : UIElement
    {
        public string Text { get => (string)Attribute("Text") ?? ""; set => SetAttributeValue("Text", value); }
    }
}

namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs(Point point) : RoutedEventArgs
    {
        /// <summary>
        /// Ignores relativeTo and gives the same point for every element, while Silverlight gives
        /// the position relative to that element.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) => point;
    }
}

namespace System.Windows.Media
{
    public record struct Color(string Name)
    {
        public override string ToString() => Name;
    }

    public static class Colors
    {
        public static Color Red => new("Red");
        public static Color Green => new("Green");
    }

    public class SolidColorBrush(Color color)
    {
        public override string ToString() => color.ToString();
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : UIElement
    {
        public Media.SolidColorBrush Fill { set => SetAttributeValue("Fill", value); }
        public double Width { set => SetAttributeValue("Width", value); }
        public double Height { set => SetAttributeValue("Height", value); }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once on the calling thread, whereas Silverlight queues it for the UI
        /// thread and returns a DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action a) => a();
    }

    public class DispatcherTimer
    {
        internal static List<DispatcherTimer> Started = new();
        double waited;
        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;
        /// <summary>
        /// No clock runs here: a started timer ticks only when Run reads a wait action, unlike
        /// Silverlight's timer, which ticks on the UI thread as real time passes.
        /// </summary>
        public void Start() => Started.Add(this);

        // Ticks once for each whole Interval that has passed; the rest is carried on.
        internal void Pass(double milliseconds)
        {
            for (waited += milliseconds; waited >= Interval.TotalMilliseconds; waited -= Interval.TotalMilliseconds) Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Ink
{
    class StrokeCollection { }
}

namespace System.Windows.Media.Animation
{
    class Storyboard { }
}
