// App host (stubs/AppHost): plain stand-ins for what the Windows platform gives the app (001_mitedex),
// which runs here without the MAUI workload: the main thread with its dispatcher and timers,
// preferences kept in memory, a browser and a share sheet that record what they were asked, the app's
// info and its file-system folders. AppHost installs them before the app starts.
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace AppHost
{
    /// <summary>
    /// The app's main thread: runs what is posted to it one after another, as the dispatcher queue of
    /// the Windows head does. A fault that reaches it (an async void handler's) is kept in Faults.
    /// </summary>
    public sealed class UiThread : SynchronizationContext, IDispatcher, IDispatcherProvider, IDisposable
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private readonly Thread thread;
        public readonly List<Exception> Faults = new List<Exception>();

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "app main thread" };
            thread.Start();
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var work in queue.GetConsumingEnumerable())
            {
                try { work(); }
                catch (Exception e) { lock (Faults) Faults.Add(e); }
            }
        }

        public bool IsDispatchRequired => Thread.CurrentThread != thread;

        public bool Dispatch(Action action)
        {
            if (queue.IsAddingCompleted) return false;
            try { queue.Add(action); return true; }
            catch (InvalidOperationException) { return false; }
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => Dispatch(action));
            return true;
        }

        public IDispatcherTimer CreateTimer() => new UiTimer(this);

        public IDispatcher GetForCurrentThread() => this;

        public override void Post(SendOrPostCallback d, object state) => Dispatch(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });

        /// <summary>
        /// Runs f on the main thread and returns its result; its exception is thrown here.
        /// </summary>
        public T Invoke<T>(Func<T> f)
        {
            if (!IsDispatchRequired) return f();
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            if (!Dispatch(() => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } }))
                throw new ObjectDisposedException(nameof(UiThread));
            return done.Task.GetAwaiter().GetResult();
        }

        public void Dispose() => queue.CompleteAdding();
    }

    /// <summary>
    /// A dispatcher timer: its ticks run on the main thread.
    /// </summary>
    public sealed class UiTimer : IDispatcherTimer
    {
        private readonly UiThread ui;
        private Timer timer;

        public UiTimer(UiThread ui) { this.ui = ui; }

        public TimeSpan Interval { get; set; } = TimeSpan.FromSeconds(1);
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning { get; private set; }
        public event EventHandler Tick;

        public void Start()
        {
            if (IsRunning) return;
            IsRunning = true;
            timer = new Timer(_ => ui.Dispatch(OnTick), null, Interval, Interval);
        }

        private void OnTick()
        {
            if (!IsRunning) return;
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void Stop()
        {
            IsRunning = false;
            timer?.Dispose();
            timer = null;
        }
    }

    /// <summary>
    /// Preferences kept in memory for as long as the host runs.
    /// </summary>
    public sealed class MemoryPreferences : IPreferences
    {
        public readonly ConcurrentDictionary<string, object> Values = new ConcurrentDictionary<string, object>();

        private static string Key(string key, string sharedName) => sharedName == null ? key : sharedName + "/" + key;
        public bool ContainsKey(string key, string sharedName = null) => Values.ContainsKey(Key(key, sharedName));
        public void Remove(string key, string sharedName = null) => Values.TryRemove(Key(key, sharedName), out _);
        public void Clear(string sharedName = null)
        {
            foreach (var key in Values.Keys.Where(k => sharedName == null ? !k.Contains('/') : k.StartsWith(sharedName + "/")))
                Values.TryRemove(key, out _);
        }
        public void Set<T>(string key, T value, string sharedName = null) => Values[Key(key, sharedName)] = value;
        public T Get<T>(string key, T defaultValue, string sharedName = null) =>
            Values.TryGetValue(Key(key, sharedName), out var value) && value is T typed ? typed : defaultValue;
    }

    /// <summary>
    /// A browser that opens nothing and records the addresses it was asked to open.
    /// </summary>
    public sealed class RecordingBrowser : IBrowser
    {
        public readonly ConcurrentQueue<Uri> Opened = new ConcurrentQueue<Uri>();

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            Opened.Enqueue(uri);
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// A share sheet that records what it was asked to share.
    /// </summary>
    public sealed class RecordingShare : IShare
    {
        public readonly ConcurrentQueue<ShareRequestBase> Requests = new ConcurrentQueue<ShareRequestBase>();

        public Task RequestAsync(ShareTextRequest request) { Requests.Enqueue(request); return Task.CompletedTask; }
        public Task RequestAsync(ShareFileRequest request) { Requests.Enqueue(request); return Task.CompletedTask; }
        public Task RequestAsync(ShareMultipleFilesRequest request) { Requests.Enqueue(request); return Task.CompletedTask; }
    }

    /// <summary>
    /// The app's name and version, read from its assembly as an unpackaged Windows app does.
    /// </summary>
    public sealed class HostAppInfo : IAppInfo
    {
        private readonly AssemblyName app = typeof(mitedex.App).Assembly.GetName();

        public string PackageName => app.Name;
        public string Name => app.Name;
        public Version Version => app.Version;
        public string VersionString => Version.ToString(3);
        public string BuildString => Version.Revision.ToString();
        public AppTheme RequestedTheme => AppTheme.Light;
        public AppPackagingModel PackagingModel => AppPackagingModel.Unpackaged;
        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
        public void ShowSettingsUI() { }
    }

    /// <summary>
    /// The app's cache and data folders, under one folder of the host; the app ships no package files.
    /// </summary>
    public sealed class HostFileSystem : IFileSystem
    {
        public HostFileSystem(string root)
        {
            CacheDirectory = Directory.CreateDirectory(Path.Combine(root, "cache")).FullName;
            AppDataDirectory = Directory.CreateDirectory(Path.Combine(root, "data")).FullName;
        }

        public string CacheDirectory { get; }
        public string AppDataDirectory { get; }
        public Task<Stream> OpenAppPackageFileAsync(string filename) => throw new FileNotFoundException(filename);
        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);
    }
}
