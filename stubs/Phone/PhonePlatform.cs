// Stand-in for the phone's Xamarin.Forms platform: the services a device gives Xamarin.Forms (main thread, timers, URIs, sizes, resources).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>
    /// The phone's UI thread: work posted to it (BeginInvokeOnMainThread, await continuations of code
    /// that started on it) waits in a queue until the host runs it, on the host's calling thread.
    /// It counts the async void methods running on it, so the host knows when the app is idle.
    /// </summary>
    public sealed class MainLoop : SynchronizationContext
    {
        private readonly Queue<(SendOrPostCallback Callback, object State)> _queue = new Queue<(SendOrPostCallback, object)>();
        private readonly object _gate = new object();
        private readonly AutoResetEvent _posted = new AutoResetEvent(false);
        private int _operations;

        /// <summary>Async void methods started on this loop and not yet finished.</summary>
        public int Operations => Volatile.Read(ref _operations);

        public bool HasWork
        {
            get
            {
                lock (_gate)
                {
                    return _queue.Count > 0;
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_gate)
            {
                _queue.Enqueue((d, state));
            }
            _posted.Set();
        }

        public override void Send(SendOrPostCallback d, object state) => d(state);

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted() => Interlocked.Increment(ref _operations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _operations);
            _posted.Set();
        }

        /// <summary>Runs <paramref name="action"/> as UI-thread work, then everything it queued. Exceptions reach the caller, as a crash would.</summary>
        public void Run(Action action)
        {
            var old = Current;
            SetSynchronizationContext(this);
            try
            {
                action?.Invoke();
                while (true)
                {
                    (SendOrPostCallback Callback, object State) next;
                    lock (_gate)
                    {
                        if (_queue.Count == 0)
                        {
                            break;
                        }
                        next = _queue.Dequeue();
                    }
                    next.Callback(next.State);
                }
            }
            finally
            {
                SetSynchronizationContext(old);
            }
        }

        /// <summary>Waits up to <paramref name="timeout"/> for work to be posted or an operation to finish.</summary>
        public void WaitForWork(TimeSpan timeout) => _posted.WaitOne(timeout);
    }

    /// <summary>A timer started by Device.StartTimer; it fires when the host makes time pass.</summary>
    public sealed class PhoneTimer
    {
        internal PhoneTimer(TimeSpan interval, Func<bool> callback, TimeSpan due)
        {
            Interval = interval;
            Callback = callback;
            Due = due;
        }

        public TimeSpan Interval { get; }

        internal Func<bool> Callback { get; }

        /// <summary>The host's clock (<see cref="PhonePlatformServices.Clock"/>) at which it fires next.</summary>
        public TimeSpan Due { get; internal set; }
    }

    /// <summary>Xamarin.Forms' platform services on a phone without a screen.</summary>
    public sealed class PhonePlatformServices : IPlatformServices
    {
        private readonly List<PhoneTimer> _timers = new List<PhoneTimer>();
        internal static readonly HttpClient Http = new HttpClient();

        public PhonePlatformServices(MainLoop loop)
        {
            Loop = loop;
        }

        public MainLoop Loop { get; }

        /// <summary>URIs the app asked the phone to open (Device.OpenUri), oldest first.</summary>
        public List<Uri> OpenedUris { get; } = new List<Uri>();

        /// <summary>Time made to pass by <see cref="PassTime"/> since the phone started.</summary>
        public TimeSpan Clock { get; private set; }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Loop.Post(_ => action(), null);

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                var text = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    text.Append(b.ToString("x2"));
                }
                return text.ToString();
            }
        }

        /// <summary>Android's default text sizes (sp).</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Http.GetStreamAsync(uri);

        /// <summary>The app's private file store (Xamarin.Forms caches downloaded images in it): a folder under the temp folder.</summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => new PhoneFileStore(Path.Combine(Path.GetTempPath(), "Phone.AppStore"));

        public void OpenUriAction(Uri uri) => OpenedUris.Add(uri);

        public void QuitApplication()
        {
        }

        /// <summary>No renderer measures text here: every view asks for its WidthRequest/HeightRequest (or nothing).</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var size = new Size(Math.Max(0, view.WidthRequest), Math.Max(0, view.HeightRequest));
            return new SizeRequest(size, size);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (_timers)
            {
                _timers.Add(new PhoneTimer(interval, callback, Clock + interval));
            }
        }

        /// <summary>
        /// Moves the phone's clock on by <paramref name="time"/>, firing each timer that falls due
        /// (as often as it falls due) on the UI thread; a timer whose callback answers false stops.
        /// Returns the number of callbacks run.
        /// </summary>
        public int PassTime(TimeSpan time)
        {
            var end = Clock + time;
            int fired = 0;
            while (true)
            {
                PhoneTimer next = null;
                lock (_timers)
                {
                    foreach (var timer in _timers)
                    {
                        if (timer.Due <= end && (next == null || timer.Due < next.Due))
                        {
                            next = timer;
                        }
                    }
                }
                if (next == null)
                {
                    break;
                }
                Clock = next.Due;
                bool again = false;
                Loop.Run(() => again = next.Callback());
                fired++;
                lock (_timers)
                {
                    if (again)
                    {
                        next.Due = Clock + (next.Interval > TimeSpan.Zero ? next.Interval : TimeSpan.FromTicks(1));
                    }
                    else
                    {
                        _timers.Remove(next);
                    }
                }
            }
            Clock = end;
            return fired;
        }
    }

    internal sealed class PhoneFileStore : IIsolatedStorageFile
    {
        private readonly string _root;

        public PhoneFileStore(string root)
        {
            _root = root;
            Directory.CreateDirectory(root);
        }

        private string Full(string path) => Path.Combine(_root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    /// <summary>Animations are off on this phone (as with the system's animator duration at 0): they jump to their end.</summary>
    internal sealed class PhoneTicker : Ticker
    {
        public override bool SystemEnabled => false;

        protected override void EnableTimer()
        {
        }

        protected override void DisableTimer()
        {
        }
    }

    /// <summary>A 1080x1920 screen at density 3 (360x640 dp), upright.</summary>
    internal sealed class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    /// <summary>The system styles Application reads (Device.Styles keys); a phone fills them from its theme.</summary>
    internal sealed class PhoneSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.BodyStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.TitleStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 24.0 } } };
            resources[Device.Styles.SubtitleStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 16.0 } } };
            resources[Device.Styles.CaptionStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 12.0 } } };
            resources[Device.Styles.ListItemTextStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.ListItemDetailTextStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 14.0 } } };
            return resources;
        }
    }
}
