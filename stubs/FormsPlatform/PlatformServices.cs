// Stand-in for the phone's Xamarin.Forms platform (what Forms.Init sets up on Android): the
// platform services with runtime platform "Android", one UI thread, a ticker for animations and
// the system resources. No renderer or device is rebuilt; the text screen (Screen.cs) shows pages.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsPlatform
{
    /// <summary>
    /// The one UI thread: runs what is posted to it, in order, and knows when it is idle, that is
    /// when nothing is queued and no async void handler started on it is still running.
    /// </summary>
    public class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        readonly object gate = new object();
        int pending;
        int running;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref pending);
            queue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
                d(state);
            else
                Invoke(() => d(state));
        }

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref running);
            Pulse();
        }

        /// <summary>
        /// Runs the action on the UI thread and returns once it and all it started have finished.
        /// </summary>
        public void Invoke(Action action)
        {
            Post(_ => action(), null);
            lock (gate)
            {
                while (Volatile.Read(ref pending) > 0 || Volatile.Read(ref running) > 0)
                    Monitor.Wait(gate, 50);
            }
        }

        void Pulse()
        {
            lock (gate)
                Monitor.PulseAll(gate);
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                var work = queue.Take();
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Unhandled: " + ex);
                }
                Interlocked.Decrement(ref pending);
                Pulse();
            }
        }
    }

    /// <summary>
    /// Fires the animation frames on the UI thread while animations run.
    /// </summary>
    class UiTicker : Ticker
    {
        readonly UiThread ui;
        Timer timer;

        public UiTicker(UiThread ui) => this.ui = ui;

        protected override void EnableTimer() =>
            timer = new Timer(_ => ui.Post(__ => SendSignals(), null), null, 0, 16);

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public class PlatformServices : IPlatformServices
    {
        public PlatformServices(UiThread ui) => Ui = ui;

        public UiThread Ui { get; }

        static UiThread current;

        /// <summary>
        /// Brings up the platform, as Forms.Init does on a phone, and gives its UI thread.
        /// </summary>
        public static UiThread Init()
        {
            if (current != null)
                return current;
            var ui = current = new UiThread();
            Device.PlatformServices = new PlatformServices(ui);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            return ui;
        }

        public bool IsInvokeRequired => !Ui.IsCurrent;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => Ui.Post(_ => action(), null);

        public Ticker CreateTicker() => new UiTicker(Ui);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            throw new NotSupportedException("No network images on the text screen.");

        public IIsolatedStorageFile GetUserStoreForApplication() =>
            throw new NotSupportedException("No isolated storage on the text screen.");

        public void OpenUriAction(Uri uri) => Console.WriteLine("Browser opens: " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Ui.Post(__ =>
            {
                if (!callback())
                    timer.Dispose();
            }, null), null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(0, 0));
    }
}
