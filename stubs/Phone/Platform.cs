// Stand-in for Xamarin.Forms' Android platform (what Forms.Init sets up on the phone), which can't
// run here: the platform services, the device info, the animation ticker and the system resources.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SelroVan.Phone
{
    class PlatformServices : IPlatformServices
    {
        readonly Phone Phone;

        public PlatformServices(Phone phone)
        {
            Phone = phone;
        }

        public bool IsInvokeRequired => !Phone.OnUiThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Phone.Post(action);

        public Ticker CreateTicker() => new PhoneTicker(Phone);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 18;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using var client = new HttpClient();
            return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// The link is printed instead of being opened in another app.
        /// </summary>
        public void OpenUriAction(Uri uri) => Phone.Print("open: " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Phone.Post(() =>
            {
                if (!callback()) timer.Dispose();
            }), null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        // Every view measures as a line of the screen's width.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Every view measures 40 high and as wide as the screen allows, whatever its content,
            // whereas Android measures the native control.
            return new SizeRequest(new Size(Math.Min(widthConstraint, Phone.Width), 40));
        }
    }

    class PhoneDeviceInfo : DeviceInfo
    {
        readonly Phone Phone;

        public PhoneDeviceInfo(Phone phone)
        {
            Phone = phone;
        }

        public override Size PixelScreenSize => new Size(Phone.Width, Phone.Height);

        public override Size ScaledScreenSize => PixelScreenSize;

        /// <summary>
        /// The scale is fixed at 1, so pixels and units match, whereas a real screen's density
        /// scales them.
        /// </summary>
        public override double ScalingFactor => 1;
    }

    /// <summary>Ticks the animations every 16 ms on the UI thread.</summary>
    class PhoneTicker : Ticker
    {
        readonly Phone Phone;
        Timer Timer;

        public PhoneTicker(Phone phone)
        {
            Phone = phone;
        }

        protected override void EnableTimer()
        {
            Timer = new Timer(_ => Phone.Post(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            Timer?.Dispose();
            Timer = null;
        }
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
