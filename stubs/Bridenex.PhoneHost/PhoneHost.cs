// Stand-in for the phone that hosts the app, which can't be had here: it reports Android, runs
// posted work on one main loop, keeps the application properties in a file, answers alerts,
// records the links it is asked to open, the audio it is asked to play and the purchases it is
// asked for, and answers unpaid to every purchase check that no test has marked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Bridenex.MBoss;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Bridenex.Host
{
    public class PhoneHost : IPlatformServices, ISystemResourcesProvider, IDeserializer, IAudio, IIAPService
    {
        static PhoneHost _current;
        readonly string _propertiesFile;
        readonly HashSet<string> _purchased = new HashSet<string>();

        /// <summary>
        /// The application properties are kept in dataFolder, so a later start reads them back.
        /// </summary>
        public PhoneHost(string dataFolder)
        {
            Directory.CreateDirectory(dataFolder);
            _propertiesFile = Path.Combine(dataFolder, "properties.xml");
            SynchronizationContext.SetSynchronizationContext(Loop);
            Device.PlatformServices = this;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(this);
            DependencyService.RegisterSingleton<IDeserializer>(this);
            DependencyService.RegisterSingleton<IAudio>(this);
            DependencyService.RegisterSingleton<IIAPService>(this);
            if (_current != null)
                MessagingCenter.Unsubscribe<Page, AlertArguments>(_current, Page.AlertSignalName);
            _current = this;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);
        }

        public MainLoop Loop { get; } = new MainLoop();
        public List<AlertArguments> Alerts { get; } = new List<AlertArguments>();
        /// <summary>
        /// The button pressed on alerts that have two: accept unless a test says otherwise.
        /// </summary>
        public bool AcceptAlerts { get; set; } = true;
        public List<Uri> OpenedUris { get; } = new List<Uri>();
        public List<string> Audio { get; } = new List<string>();
        public List<string> PurchaseRequests { get; } = new List<string>();

        /// <summary>
        /// Starts the app and shows its pages, as the phone's renderers would.
        /// </summary>
        public App Launch()
        {
            var app = new App();
            app.DescendantAdded += (sender, e) => Show(e.Element);
            Show(app.MainPage);
            Loop.RunPending();
            return app;
        }

        /// <summary>
        /// Only a test marks a key bought.
        /// </summary>
        public void MarkPurchased(string key)
        {
            _purchased.Add(key);
        }

        void Show(Element element)
        {
            if (element is Page page)
            {
                page.IsPlatformEnabled = true;
                // As the phone's navigation renderer does, a pop finishes later on the main loop.
                if (page is NavigationPage navigation)
                    ((INavigationPageController)navigation).PopRequested += (sender, e) =>
                    {
                        var popped = new TaskCompletionSource<bool>();
                        e.Task = popped.Task;
                        Loop.Post(state => popped.SetResult(true), null);
                    };
                foreach (var child in ((IElementController)page).LogicalChildren)
                    Show(child);
            }
        }

        void OnAlert(Page page, AlertArguments alert)
        {
            Alerts.Add(alert);
            Console.WriteLine("[alert] " + alert.Title + " | " + alert.Message);
            Loop.Post(state => alert.SetResult(alert.Accept != null && AcceptAlerts), null);
        }

        public string RuntimePlatform => Device.Android;
        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void BeginInvokeOnMainThread(Action action) => Loop.Post(state => action(), null);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Delay(interval).ContinueWith(t => Loop.Post(state => { if (callback()) StartTimer(interval, callback); }, null));
        }

        public void OpenUriAction(Uri uri)
        {
            OpenedUris.Add(uri);
            Console.WriteLine("[open] " + uri);
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Medium: return 18;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public Color GetNamedColor(string name) => Color.Default;
        public Ticker CreateTicker() => throw new NotSupportedException("No animations on the stand-in phone.");
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        static readonly DataContractSerializer PropertiesSerializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(_propertiesFile))
                return Task.FromResult<IDictionary<string, object>>(null);
            using (var stream = File.OpenRead(_propertiesFile))
                return Task.FromResult((IDictionary<string, object>)PropertiesSerializer.ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = File.Create(_propertiesFile))
                PropertiesSerializer.WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }

        public void PlayStream(string url)
        {
            Audio.Add("play " + url);
            Console.WriteLine("[audio] play " + url);
        }

        public void Stop()
        {
            Audio.Add("stop");
            Console.WriteLine("[audio] stop");
        }

        public Task<bool> IsPurchased(string key) => Task.FromResult(_purchased.Contains(key));

        public void Purchase(string key)
        {
            PurchaseRequests.Add(key);
            Console.WriteLine("[purchase] asked for " + key + "; the stand-in store leaves it unpaid");
        }
    }

    /// <summary>
    /// The phone's main loop: posted work runs on the thread that calls RunPending.
    /// </summary>
    public class MainLoop : SynchronizationContext
    {
        readonly Queue<Action> _work = new Queue<Action>();

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_work)
                _work.Enqueue(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state) => d(state);

        /// <summary>
        /// Runs posted work until none is left.
        /// </summary>
        public void RunPending()
        {
            while (true)
            {
                Action next;
                lock (_work)
                {
                    if (_work.Count == 0)
                        return;
                    next = _work.Dequeue();
                }
                next();
            }
        }
    }
}
