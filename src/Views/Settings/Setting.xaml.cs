/*
 * Settings page: a vibration switch kept under key "2", a button that opens DownloadAllThemes and
 * a button that restores purchases through InApp.LoadAndSaveTask. Back goes home instead of
 * popping.
 */
using System;
using SelroVan.Code.InAppPurchase;
using Xamarin.Forms;

namespace SelroVan.Views.Settings
{
    public partial class Setting : ContentPage
    {
        public Setting()
        {
            InitializeComponent();
            NavigationPage.SetTitleIconImageSource(this, "logo.png");
            Title = TranslationManager.Get("Settings");
            LbVibrate.Text = TranslationManager.Get("Vibrieren");
            BtnDownload.Text = TranslationManager.Get("DownloadOffline");
            BtnRestore.Text = TranslationManager.Get("Kauf_wiederherstellen");

            // Key "2" holds "1" when vibration is off, as Code.Device.Vibrate reads it.
            TableQuery vibrate = TableQuery.Get("2");
            // With no stored row, vibration counts as on; only a stored "1" turns the switch off.
            SwVibrate.IsToggled = !(vibrate != null && vibrate.Value == "1");
            // The handler is attached after the starting value is set, so opening the page saves
            // nothing.
            SwVibrate.Toggled += VibrateToggled;
        }

        private void VibrateToggled(object sender, ToggledEventArgs e)
        {
            // On saves "0" and off saves "1", the reverse of the toggle.
            TableQuery.Save(new TableQuery { Id = "2", Value = e.Value ? "0" : "1" });
        }

        protected void DownloadClicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new DownloadAllThemes());
        }

        protected async void RestoreClicked(object sender, EventArgs e)
        {
            LbRestore.Text = TranslationManager.Get("PleaseWait");
            await InApp.LoadAndSaveTask();
            LbRestore.Text = TranslationManager.Get("RestoreFinished");
        }

        protected override bool OnBackButtonPressed()
        {
            Common.GotoHome();
            // Returning true stops the platform from popping the page itself.
            return true;
        }
    }
}
