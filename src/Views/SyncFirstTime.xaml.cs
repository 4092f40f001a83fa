/*
 * Shows first-time sync progress by reading App.SyncFinished once a second on a System.Timers
 * timer and displaying it as a percentage. At 100 the timer stops and the Main page on the
 * navigation stack is restarted with Start(true), which renders without pushing this page again.
 * The yes, no and vital-code buttons also restart Main before navigating away.
 */
using System;
using System.Timers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SelroVan.Views.Settings;
using SelroVan.Views.Theme;

using SelroVan.Code.Screen;

namespace SelroVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class SyncFirstTime : ContentPage
    {

        Timer StatusTimer = new Timer();

        public SyncFirstTime()
        {
            InitializeComponent();

          

            // If the sync has already reached 100, the timer never starts and the labels keep
            // their XAML text.
            if (App.SyncFinished < 100)
            {

                SetStatus();
       
                StatusTimer.Interval = 1000;
                StatusTimer.Elapsed += TimerElapsed;
                StatusTimer.Enabled = true;



                Description.Text = "loading ...";
                Question2.Text = TranslationManager.Get("DoYouHaveVitalCode");
                LbYes.Text = TranslationManager.Get("Yes");
                LbNo.Text = TranslationManager.Get("No");
            }

        }

        /// <summary>
        /// Returning false leaves the back press to the default navigation handling.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();

            return false;
        }


        /// <summary>
        /// Elapsed fires on a pool thread, so label updates go to the main thread, where SetStatus
        /// stops the timer on the value it shows.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {

            Device.BeginInvokeOnMainThread(() =>
            {
                SetStatus();
            });
        }

        private void SetStatus()
        {
            int v = App.SyncFinished;

            Lbstatus.Text = string.Format("{0} %", v);

            // Once the sync reaches 100, the timer stops and the home page below is told to load
            // the now-present config.
            if (v == 100)
            {
                StatusTimer.Enabled = false;
                reloadMain();
            }

        }

       

        /// <summary>
        /// The new page is pushed before this one is removed, so back from it lands on Main.
        /// </summary>
        protected void BtnYes(Object Sender, EventArgs e)
        {
            reloadMain();
 
            Navigation.PushAsync(new DownloadAllThemes());
            Navigation.RemovePage(this);
        }

        protected void BtnNo(Object Sender, EventArgs e)
        {
            reloadMain();
           
            Navigation.PopAsync();

        }

        protected void BtnYes_VC(Object Sender, EventArgs e)
        {
            reloadMain();

            Navigation.PushAsync(new Views.VitalCode.VCode());
            Navigation.RemovePage(this);
        }

        /// <summary>
        /// Restarts the first page on the stack whose type name ends in "Main", with Start(true) so
        /// that it does not push this page again.
        /// </summary>
        private void reloadMain()
        {
            foreach (var p in  Navigation.NavigationStack)
            {
                if (p.GetType().ToString().EndsWith("Main"))
                {
                    ((Main)p).Start(true);
                    break;
                }
            }

        }
    }
}
