// Stand-in for the phone platform: runs App on the console.
using System.Reflection;
using Complexo;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

// Runs App on the console, printing each main page it gets and each alert, which resolves false
// after a line of input.
var app = Program.Start();
MessagingCenter.Subscribe<Page, AlertArguments>(app, Page.AlertSignalName, (page, alert) =>
{
    Console.WriteLine($"{alert.Title}: {alert.Message} [{alert.Cancel}]");
    Task.Run(() => { if (Console.ReadLine() != null) alert.SetResult(false); });
});
Thread.Sleep(-1);

public partial class Program
{
    public static App Start()
    {
        Device.PlatformServices = new ConsolePlatform();
        DependencyService.Register<ConsolePlatform>();
        var app = new App();
        void Show() { app.MainPage.IsPlatformEnabled = true; Console.WriteLine(app.MainPage); }
        Show();
        app.PropertyChanged += (sender, e) => { if (e.PropertyName == "MainPage") Show(); };
        return app;
    }
}

class ConsolePlatform : IPlatformServices, ISystemResourcesProvider
{
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    public async void StartTimer(TimeSpan interval, Func<bool> callback) { do await Task.Delay(interval); while (callback()); }
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    public OSAppTheme RequestedTheme => default;
    /// <summary>
    /// Most services throw here, unlike the platforms Xamarin.Forms ships, which implement them.
    /// </summary>
    public bool IsInvokeRequired => throw null;
    public string RuntimePlatform => throw null;
    public void BeginInvokeOnMainThread(Action action) => throw null;
    public Ticker CreateTicker() => throw null;
    public string GetHash(string input) => throw null;
    public string GetMD5Hash(string input) => throw null;
    public Color GetNamedColor(string name) => throw null;
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw null;
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw null;
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw null;
    public IIsolatedStorageFile GetUserStoreForApplication() => throw null;
    public void OpenUriAction(Uri uri) => throw null;
    public void QuitApplication() => throw null;
}
