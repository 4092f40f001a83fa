/*
 * Page for the preset lists from Config. It shows the list when the pack is owned or the app is a
 * super app, and shows a buy button otherwise. A purchase runs from BtnBuyClicked through
 * DoBuyAsync and InApp.PurchaseItem to InAppBuy_Callback, which swaps the two controls. Selecting
 * a list replaces the shared App.PlayListIds and App.PlayListIndex and pushes a Start page for the
 * first theme. The back button goes home instead of popping.
 */
using System;
using System.Collections.Generic;
using SelroVan.Code.InAppPurchase;
using SelroVan.Views.Video;
using Xamarin.Forms;

namespace SelroVan.Views.HausApotheke
{
    public partial class HApotheke : ContentPage
    {
        public HApotheke()
        {
            InitializeComponent();
            NavigationPage.SetTitleIcon(this, "logo.png");

            Title = TranslationManager.Get("Haus_Apotheke");

            // HasBought may call InApp.LoadAndSave, so building the page can trigger a purchase
            // lookup. ListView1 and BtnBuy always get opposite visibility.
            if (HasBought())
            {
                ListView1.IsVisible = true;
                BtnBuy.IsVisible = false;
            }
            else
            {
                BtnBuy.IsVisible = true;
                ListView1.IsVisible = false;
            }

            // Load runs whether or not the pack is bought, so the list is filled but stays hidden
            // until a purchase succeeds.
            Load();

            LbTitle.Text = TranslationManager.Get("DieHausapotheke");
            LbIntro.Text = TranslationManager.Get("DieHausapothekeIntro");
            BtnBuy.Text = TranslationManager.Get("Buy");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set on every appearance, so coming back to this page restores the value 2 after
            // another page has changed it.
            App.VideoBackMode = 2;
        }

        protected override bool OnBackButtonPressed()
        {
            Common.GotoHome();
            // Returning true cancels the default pop after Common.GotoHome has navigated.
            return true;
        }

        protected void BtnBuyClicked(object sender, EventArgs e)
        {
            App.Nav_Hausapotheke = this; // Muss übergeben werden, die mainpage liegt am Stack und kann sonst nicht aufgerufen werden.
            DoBuyAsync();
        }

        private async void DoBuyAsync()
        {
            string PackIdent = "0011paket";
            // Android with an active Vital Code buys a different product id. Every other case buys
            // the base id.
            if (Device.RuntimePlatform == "Android" && SelroVan.Code.VitalCode.VitalCode.IsActive()) PackIdent = "c20011paket";

            string Error = await InApp.PurchaseItem(PackIdent, "mypayload");

            // An empty error string from PurchaseItem means success. Any other text becomes the
            // alert message.
            if (Error == "")
            {
                InAppBuy_Callback(true);
            }
            else
            {
                InAppBuy_Callback(false, Error);
            }
        }

        /// <summary>
        /// On failure only the alert is shown, and the buy button stays visible.
        /// </summary>
        public void InAppBuy_Callback(bool Ok, string Message = "")
        {
            if (Ok)
            {
                ListView1.IsVisible = true;
                BtnBuy.IsVisible = false;
            }
            else
            {
                DisplayAlert("Error", Message, "Ok");
            }
        }

        private void Load()
        {
            var config = Config.Get();
            var lists = config.Lists;
            foreach (var item in lists)
            {
                var itemNames = new List<string>();
                if (!string.IsNullOrEmpty(item.Ids))
                {
                    var Themes = item.Ids.Split(',');
                    foreach (var ThemeId in Themes)
                    {
                        // Ids are compared as split, without trimming. Ids with no matching item
                        // are skipped, so Ids "3,9" with no item 9 gives only item 3's title.
                        var res = config.Items.Find(t => t.Id == ThemeId);
                        if (res != null)
                        {
                            itemNames.Add(res.Title_De);
                        }
                    }
                }
                // A list with empty Ids gets an empty ThemesTitles.
                item.ThemesTitles = string.Join(", ", itemNames);
            }
            ListView1.ItemsSource = lists;
        }

        private void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            var item = (Lists)e.SelectedItem;

            // Replaces the shared playlist, and index 0 makes playback start at the first id.
            App.PlayListIds = new List<string>();
            App.PlayListIndex = 0;
            // A list with no ids gives none, as in Load.
            var themessplit = (item.Ids ?? "").Split(',');
            foreach (var theme in themessplit)
            {
                // Empty pieces from ",," or a trailing comma are dropped.
                if (!string.IsNullOrEmpty(theme))
                {
                    App.PlayListIds.Add(theme);
                }
            }

            // With no ids nothing is pushed and the row stays selected.
            if (App.PlayListIds.Count > 0)
            {                
                Navigation.PushAsync(new Start(Config.GetTheme(App.PlayListIds[0])));

                //deselect from ListView
                ((ListView)sender).SelectedItem = null;
            }
        }

        private bool HasBought()
        {
            var tq = TableQuery.Get("4"); // 4 = IAP
            // A case-insensitive substring test on the stored value, so "0011PAKET" inside a
            // longer text also counts.
            if (tq != null && !String.IsNullOrEmpty(tq.Value) && tq.Value.ToLower().Contains("0011paket")) return true;

            if (SelroVan.Code.VitalCode.VitalCode.IsSuperApp()) return true;

            // Runs only when the stored row lacks the pack and the app is not a super app. The row
            // is refreshed and then read again.
            InApp.LoadAndSave(); // Check IAP
            tq = TableQuery.Get("4"); // 4 = IAP
            if (tq != null && !String.IsNullOrEmpty(tq.Value) && tq.Value.ToLower().Contains("0011paket")) return true;
            return false;
        }
    }
}
