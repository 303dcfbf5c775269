// App host (stubs/AppHost): a stand-in for the app's Windows head (001_mitedex/src/WinUI, a
// MauiWinUIApplication), which needs the MAUI workload that this machine does not have. It does the
// head's part: installs plain stand-ins for what the Windows platform gives the app (Platform.cs; the
// answers to alerts, prompts and action sheets in Dialogs), calls MauiProgram.CreateMauiApp(), creates
// the App's window with AppShell and shows the first page, sized as the head sizes its window. In place
// of the platform's views it gives every element of the window a handler without a view, makes a
// CollectionView's items from its template, and passes on taps and clicks (Tap, Click, Activate) and
// drawing (Draw) as the platform does. The tests drive the app through it.
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Storage;
using mitedex;

namespace AppHost
{
    public sealed class AppHost : IDisposable
    {
        /// <summary>
        /// The size the Windows head gives the app's window.
        /// </summary>
        public const double WindowWidth = 500, WindowHeight = 900;

        public readonly UiThread Ui = new UiThread();
        public readonly MemoryPreferences Preferences = new MemoryPreferences();
        public readonly RecordingBrowser Browser = new RecordingBrowser();
        public readonly RecordingShare Share = new RecordingShare();
        public readonly Dialogs Dialogs = new Dialogs();
        public readonly string Folder;
        private IMauiContext context;
        public Window Window { get; private set; }
        public AppShell Shell => (AppShell)Window.Page;

        private AppHost()
        {
            Folder = Path.Combine(Path.GetTempPath(), "cl-app-host-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Starts the app on its own main thread and shows its first page. Preferences are given to
        /// the app before it starts, as those saved on the machine would be.
        /// </summary>
        public static AppHost Start(IDictionary<string, object> preferences = null)
        {
            var host = new AppHost();
            foreach (var pair in preferences ?? new Dictionary<string, object>())
                host.Preferences.Values[pair.Key] = pair.Value;
            host.Ui.Invoke(() => { host.Launch(); return 0; });
            return host;
        }

        private void Launch()
        {
            DispatcherProvider.SetCurrent(Ui);
            Install(typeof(Microsoft.Maui.Storage.Preferences), "SetDefault", Preferences);
            Install(typeof(Microsoft.Maui.ApplicationModel.Browser), "SetDefault", Browser);
            Install(typeof(Microsoft.Maui.ApplicationModel.DataTransfer.Share), "SetDefault", Share);
            Install(typeof(AppInfo), "SetCurrent", new HostAppInfo());
            Install(typeof(FileSystem), "SetCurrent", new HostFileSystem(Folder));
            typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { (Func<bool>)(() => !Ui.IsDispatchRequired), (Action<Action>)(a => Ui.Dispatch(a)) });

            var mauiApp = MauiProgram.CreateMauiApp();
            context = new MauiContext(new HostServices(mauiApp.Services, Dialogs));
            var app = context.Services.GetRequiredService<IApplication>();
            Window = (Window)app.CreateWindow(new ActivationState(context));
            Window.Handler = Connect(new WindowStandIn());
            Window.DescendantAdded += (s, e) => Attach(e.Element);
            Attach(Window.Page);
            Shell.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Shell.CurrentItem)) ShowContent(); };
            ShowContent();
            Layout(Shell);
        }

        /// <summary>
        /// The page of the shell's current content is made when it is shown, as the platform's shell does.
        /// </summary>
        private void ShowContent()
        {
            ((IShellContentController)Shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        }

        /// <summary>
        /// The platform parts of the app's essentials are set through their internal setters, which
        /// each platform's build of the essentials fills for itself.
        /// </summary>
        private static void Install(Type type, string setter, object implementation)
        {
            type.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { implementation });
        }

        private T Connect<T>(T handler) where T : IElementHandler
        {
            handler.SetMauiContext(context);
            return handler;
        }

        private void Attach(Element element)
        {
            if (element is VisualElement visual && visual.Handler == null)
                visual.Handler = Connect<IViewHandler>(element is ItemsView ? new ItemsStandIn() : new ViewStandIn());
            foreach (var child in ((IElementController)element).LogicalChildren.ToArray())
                Attach(child);
            if (element is ContentPage page)
                Layout(page);
        }

        private static void Layout(VisualElement element)
        {
            ((IView)element).Measure(WindowWidth, WindowHeight);
            ((IView)element).Arrange(new Rect(0, 0, WindowWidth, WindowHeight));
        }

        public Page CurrentPage => Run(() => Shell.CurrentPage);

        public T Run<T>(Func<T> f) => Ui.Invoke(f);

        public void Run(Action a) => Ui.Invoke(() => { a(); return 0; });

        /// <summary>
        /// Waits until the condition, checked on the main thread, holds; a fault on the main thread
        /// or the end of the time ends the wait with an exception.
        /// </summary>
        public void WaitFor(Func<bool> condition, int milliseconds = 15000, string what = null)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (true)
            {
                lock (Ui.Faults)
                    if (Ui.Faults.Count > 0) throw new AggregateException("fault on the app's main thread", Ui.Faults);
                if (Run(condition)) return;
                if (DateTime.Now > end) throw new TimeoutException("waited in vain for " + (what ?? "the app"));
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The elements of type T below root (its logical children, the items of its lists included).
        /// </summary>
        public static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                if (child is T found) yield return found;
                foreach (var below in Find<T>(child)) yield return below;
            }
        }

        public static void Click(Button button) => ((IButton)button).Clicked();

        public static void Activate(IMenuItemController item) => item.Activate();

        /// <summary>
        /// A tap on a view: its tap gesture recognizers get it, as from the platform's pointer.
        /// </summary>
        public static void Tap(View view)
        {
            var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                send.Invoke(tap, new object[] { view, null });
        }

        /// <summary>
        /// A touch of a drawn view at a point of it: pressed and released there.
        /// </summary>
        public static void Touch(GraphicsView view, float x, float y)
        {
            var points = new[] { new PointF(x, y) };
            ((IGraphicsView)view).StartInteraction(points);
            ((IGraphicsView)view).EndInteraction(points, true);
        }

        /// <summary>
        /// Draws the view at its size as the platform does on its canvas; gives the texts drawn.
        /// </summary>
        public static List<string> Draw(GraphicsView view)
        {
            var canvas = RecordingCanvas.Create();
            view.Drawable.Draw(canvas, new RectF(0, 0, (float)view.Width, (float)view.Height));
            return ((RecordingCanvas)(object)canvas).Texts;
        }

        public void Dispose()
        {
            try { Run(() => { Window.Page = null; }); } catch (Exception) { }
            Ui.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The app's services, with the answers to dialogs that the window's alert manager asks for.
    /// </summary>
    internal sealed class HostServices : IServiceProvider, IKeyedServiceProvider
    {
        private readonly IServiceProvider services;
        private readonly Dictionary<string, object> dialogs;

        public HostServices(IServiceProvider services, Dialogs answers)
        {
            this.services = services;
            dialogs = new Dictionary<string, object>
            {
                ["Microsoft.Maui.Controls.DisplayAlert"] = (Func<Page, AlertArguments, Task<bool>>)answers.Alert,
                ["Microsoft.Maui.Controls.DisplayActionSheet"] = (Func<Page, ActionSheetArguments, Task<string>>)answers.ActionSheet,
                ["Microsoft.Maui.Controls.DisplayPrompt"] = (Func<Page, PromptArguments, Task<string>>)answers.Prompt,
            };
        }

        public object GetService(Type serviceType) => services.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey) =>
            serviceKey is string key && dialogs.TryGetValue(key, out var answer) && serviceType.IsInstanceOfType(answer)
                ? answer
                : ((IKeyedServiceProvider)services).GetKeyedService(serviceType, serviceKey);

        public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException("no service " + serviceType);
    }

    /// <summary>
    /// The user's answers to alerts, action sheets and prompts: each dialog takes the next answer
    /// given (the text of the button pressed, or the text entered), or without one is cancelled.
    /// Every dialog shown is kept in Shown as "title: message".
    /// </summary>
    public sealed class Dialogs
    {
        private readonly Queue<string> answers = new Queue<string>();
        public readonly List<string> Shown = new List<string>();

        public void Answer(params string[] next)
        {
            lock (answers) foreach (var answer in next) answers.Enqueue(answer);
        }

        private string Next(string shown)
        {
            lock (answers)
            {
                Shown.Add(shown);
                return answers.Count > 0 ? answers.Dequeue() : null;
            }
        }

        internal Task<bool> Alert(Page page, AlertArguments a) =>
            Task.FromResult(Next(a.Title + ": " + a.Message) is { } answer && answer == a.Accept);

        internal Task<string> ActionSheet(Page page, ActionSheetArguments a) =>
            Task.FromResult(Next(a.Title + ": " + string.Join(", ", a.Buttons)) ?? a.Cancel);

        internal Task<string> Prompt(Page page, PromptArguments a) =>
            Task.FromResult(Next(a.Title + ": " + a.Message));
    }

    /// <summary>
    /// The window's handler, without a platform window.
    /// </summary>
    internal sealed class WindowStandIn : ElementHandler<IWindow, object>
    {
        public WindowStandIn() : base(new PropertyMapper<IWindow, WindowStandIn>()) { }
        protected override object CreatePlatformElement() => new object();
    }

    /// <summary>
    /// A view's handler, without a platform view: a layout measures and arranges its children as
    /// the platform's panel does, any other view takes the size it asks for.
    /// </summary>
    internal class ViewStandIn : ViewHandler<IView, object>
    {
        public ViewStandIn() : this(new PropertyMapper<IView, ViewStandIn>()) { }
        protected ViewStandIn(IPropertyMapper mapper) : base(mapper) { }
        protected override object CreatePlatformView() => new object();

        public override Size GetDesiredSize(double widthConstraint, double heightConstraint) =>
            VirtualView is ICrossPlatformLayout layout
                ? layout.CrossPlatformMeasure(widthConstraint, heightConstraint)
                : new Size(Math.Min(widthConstraint, Math.Max(0, VirtualView.Width)), Math.Min(heightConstraint, Math.Max(0, VirtualView.Height)));

        public override void PlatformArrange(Rect rect)
        {
            if (VirtualView is ICrossPlatformLayout layout)
                layout.CrossPlatformArrange(new Rect(Point.Zero, rect.Size));
        }
    }

    /// <summary>
    /// A list's handler: makes a view from the item template for each item, as the platform's list
    /// does for the items it shows, and again when the items change.
    /// </summary>
    internal sealed class ItemsStandIn : ViewStandIn
    {
        private static readonly PropertyMapper<IView, ItemsStandIn> Mapper = new PropertyMapper<IView, ItemsStandIn>
        {
            ["ItemsSource"] = (handler, view) => handler.Realize(),
            ["ItemTemplate"] = (handler, view) => handler.Realize(),
        };
        private readonly List<Element> items = new List<Element>();
        private INotifyCollectionChanged observed;

        public ItemsStandIn() : base(Mapper) { }

        private void Realize()
        {
            var list = (ItemsView)VirtualView;
            foreach (var item in items) list.RemoveLogicalChild(item);
            items.Clear();
            if (observed != null) observed.CollectionChanged -= Changed;
            observed = list.ItemsSource as INotifyCollectionChanged;
            if (observed != null) observed.CollectionChanged += Changed;
            if (list.ItemsSource == null || list.ItemTemplate == null) return;
            foreach (var item in list.ItemsSource)
            {
                var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
                if (template.CreateContent() is View view)
                {
                    view.BindingContext = item;
                    list.AddLogicalChild(view);
                    items.Add(view);
                }
            }
            if (list.Frame.Width > 0) PlatformArrange(list.Frame);
        }

        private void Changed(object sender, NotifyCollectionChangedEventArgs e) => Realize();

        public override Size GetDesiredSize(double widthConstraint, double heightConstraint) => new Size(widthConstraint, heightConstraint);

        /// <summary>
        /// The items one below the other, as wide as the list.
        /// </summary>
        public override void PlatformArrange(Rect rect)
        {
            double y = 0;
            foreach (IView item in items)
            {
                var height = item.Measure(rect.Width, double.PositiveInfinity).Height;
                item.Arrange(new Rect(0, y, rect.Width, height));
                y += height;
            }
        }

        protected override void DisconnectHandler(object platformView)
        {
            if (observed != null) observed.CollectionChanged -= Changed;
            base.DisconnectHandler(platformView);
        }
    }
}
