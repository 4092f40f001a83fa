/*
 * Hosts the Android side of the app. MainActivity keeps the screen on and initialises
 * Xamarin.Forms, Xamarin.Essentials, Mobile Center analytics and crash reporting, and image
 * caching. It then loads the shared App and starts a billing connection. FancyButtonAndroid
 * renders FancyButton and mirrors finger contact in its text colour. InAppDroid adapts the
 * Xamarin.InAppBilling service connection behind IInAppBillingHandler, tracking a Connected flag
 * and raising OnConnected. Func.DbPath gives the location of the legacy web storage database for
 * the running API level.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.OS;
using Android.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using AA = Android.App;

using Android.Views.Animations;
using Xamarin.InAppBilling;
using Android.Graphics;

[assembly: ExportRenderer(typeof(SelroVan.FancyButton), typeof(SelroVan.Droid.FancyButtonAndroid))]

namespace SelroVan.Droid
{
	/// <summary>
	/// Declaring orientation and screen size changes keeps the activity alive on rotation, so
	/// OnCreate and the App load do not run again.
	/// </summary>
	[Activity(Label = "SelroVan", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, MainLauncher = true)]
	public class MainActivity : FormsApplicationActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
            base.OnCreate(bundle);

            // Keeps the display awake for as long as this activity's window is shown.
            Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);

            // Forms and Essentials are initialised before LoadApplication creates the App that
            // uses them.
            Forms.Init(this, bundle);
			Xamarin.Essentials.Platform.Init(this, bundle);

            Microsoft.Azure.Mobile.MobileCenter.Start("APP_SECRET_PLACEHOLDER", typeof(Microsoft.Azure.Mobile.Analytics.Analytics), typeof(Microsoft.Azure.Mobile.Crashes.Crashes));
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(false);
            
            LoadApplication(new App());

            // Not awaited, so OnCreate returns while the billing connection is still being set up,
            // and its result is not checked.
            Plugin.InAppBilling.CrossInAppBilling.Current.ConnectAsync(true);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }
    }

    /// <summary>
    /// Bound to FancyButton by the ExportRenderer attribute on the assembly.
    /// </summary>
    public class FancyButtonAndroid : Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        public FancyButtonAndroid(Android.Content.Context context) : base(context)
        {
            // because we'll handle the packaging of the button
            AutoPackage = false;
        }

        /// <summary>
        /// The video page reads TextColor as the held state: Black while a finger is on the
        /// button, White when it lifts. The touch stays unhandled, so the button still works.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            // Subscribes only when no previous element was attached, so a later element change
            // does not add a second Touch handler.
            if (Control != null && e.OldElement == null)
            {
                Control.Touch += (sender, args) =>
                {
                    var action = args.Event.ActionMasked;
                    if (action == MotionEventActions.Down)
                        Element.TextColor = Xamarin.Forms.Color.Black;
                    else if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
                        Element.TextColor = Xamarin.Forms.Color.White;
                    args.Handled = false;
                };
            }
        }
    }
    /// <summary>
    /// Connect must have run before the Buy and Consume methods are called, because they use the
    /// service connection directly. GetProducts and GetPurchases return null until Connected is
    /// true.
    /// </summary>
    public class InAppDroid : IInAppBillingHandler
    {
        InAppBillingServiceConnection _serviceConnection;
        /// <summary>
        /// Set by setConnected and cleared by Disconnect; GetProducts and GetPurchases check it
        /// before querying.
        /// </summary>
        public bool Connected;
        /// <summary>
        /// Raised whenever setConnected finds the connection up, including when Connect is called
        /// on a service that is already connected.
        /// </summary>
        public event System.EventHandler OnConnected;

        private string GetLicenseKey()
        {
            return "LICENSE_KEY_PLACEHOLDER";
        }

        public void Connect(Android.App.Activity _Activity)
        {
            // A new service connection is built only when none exists or the old one has dropped;
            // otherwise the existing one is reported as connected at once.
            if (_serviceConnection == null || !_serviceConnection.Connected)
            {
                _serviceConnection = new InAppBillingServiceConnection(_Activity, GetLicenseKey());
                _serviceConnection.OnConnected += () => {
                    if (this != null)
                    {
                        setConnected();
                    }
                };
                _serviceConnection.OnInAppBillingError += OnInAppBillingError;
                _serviceConnection.Connect();
            }
            else if (_serviceConnection != null && _serviceConnection.Connected)
            {
                setConnected();
            }
        }

        void OnInAppBillingError(InAppBillingErrorType error, string message)
        {
        }

        private void setConnected()
        {
            if (_serviceConnection == null || _serviceConnection.Connected)
            {
                Connected = true;
                if (OnConnected != null)
                    OnConnected.Invoke(this, null);
            }
            else
            {
                Connected = false;
            }

        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.IList<Xamarin.InAppBilling.Product>> GetProducts(Android.App.Activity _Activity)
        {
            if (Connected)
            {
                // Queries a fixed list of the four reserved android.test product ids, not the
                // app's own products.
                var productIdList = new List<string>() { "android.test.purchased", "android.test.canceled", "android.test.refunded", "android.test.item_unavailable"};
                return await this._serviceConnection.BillingHandler.QueryInventoryAsync(productIdList, ItemType.Product);
            }
            return null;
        }

        /// <summary>
        /// Needs Connect to have run first; Connected is cleared even when the service was already
        /// down.
        /// </summary>
        public void Disconnect()
        {
            if (_serviceConnection.Connected)
            {
                _serviceConnection.Disconnect();
            }
            Connected = false;
        }

        /// <summary>
        /// async void, so callers can't await it. A query with no result ends it silently;
        /// otherwise the first product returned is bought.
        /// </summary>
        public async void Buy(string ProductId)
        {
            var productIdList = new List<string>() { ProductId };

            IList<Product> prod = await this._serviceConnection.BillingHandler.QueryInventoryAsync(productIdList, ItemType.Product);

            if (prod == null || prod.Count == 0)
                return;

            BuyProduct(prod[0]);
        }

        public void BuyProduct(Product product)
        {
            this._serviceConnection.BillingHandler.BuyProduct(product);
        }

        public void BuyProduct(string sku, string itemType, string payload)
        {
            this._serviceConnection.BillingHandler.BuyProduct(sku, itemType, payload);
        }

        public bool ConsumePurchase(string token)
        {
            return this._serviceConnection.BillingHandler.ConsumePurchase(token);
        }

        public bool ConsumePurchase(Purchase purchase)
        {
            return this._serviceConnection.BillingHandler.ConsumePurchase(purchase);
        }

        public IList<Purchase> GetPurchases(string Type)
        {
            if (Connected)
            {
                return this._serviceConnection.BillingHandler.GetPurchases(ItemType.Product);
            }
            return null;
            
        }

        public void HandleActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
        }

        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            return this._serviceConnection.BillingHandler.QueryInventoryAsync(skuList, itemType);
        }
    }
    public class Func
    {
        /// <summary>
        /// Picks the legacy database by API level: below 19 the app_database file, otherwise the
        /// app_webview one. These are the same two files Migrate.Start checks, given here as file
        /// URIs.
        /// </summary>
        public String DbPath()
        {
            string FilePath = "";

            if ((int)Android.OS.Build.VERSION.SdkInt < 19) //4.3 or older?
            {
                FilePath = "file:///data/data/com.selrovan.app/app_database/file__0/0000000000000001.db";
            }
            else
            {
                FilePath = "file:///data/data/com.selrovan.app/app_webview/databases/file__0/1";
            }

            return FilePath;
        }
    }

}
