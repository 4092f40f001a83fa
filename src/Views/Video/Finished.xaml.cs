/*
 * Shown when a video ends. It calls Tracking.Viewed for the item and reveals the extra-info block
 * when the tracked view count is a multiple of ten. On appearing, it either advances the App-wide
 * playlist to the next theme or, once the playlist is empty, vibrates. The buttons open an info
 * page in the browser for the item or return to the home screen.
 */
using System;
using System.Collections.Generic;
using SelroVan.Code.Device;
using SelroVan.Code.Themes;
using SelroVan.Themes;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace SelroVan.Views.Video
{
    public partial class Finished : ContentPage
    {
        /// <summary>
        /// Kept because the more-info button builds its link from Item.Id.
        /// </summary>
        Item Item;

        public Finished(Item _Item, ItemConfig _ItemCnfg)
        {
            InitializeComponent();
            this.Item = _Item;

            Tracking.Viewed(_Item.Id);
            var Trc = Tracking.Get().Find(t => t.Id == this.Item.Id);
            if (Trc != null)
            {
                // Comparing the fractional and integer quotients is true only when Count is a
                // multiple of 10, including 0. For example, Count 20 gives 2.0 and 2, so the block
                // is shown, while Count 23 gives 2.3 and 2, so it stays hidden.
                double n = Trc.Count / 10.0;
                int n2 = Trc.Count / 10;
                if (n == n2)
                {
                    ViewMoreInfo1.IsVisible = true;
                    ViewMoreInfo2.IsVisible = true;
                }
            }

            LbText1.Text = TranslationManager.Get("VideoFinish_Text1");
            LbText2.Text = TranslationManager.Get("VideoFinish_Text2");
            LbText3.Text = TranslationManager.Get("VideoFinish_Text3");

            BtnBack.Text = TranslationManager.Get("Back");
            BtnMoreInfo.Text = TranslationManager.Get("MoreInfos");
        }

        protected override void OnAppearing()
        {
            // PlayList?
            if (App.PlayListIds.Count > 0)
            {
                // Remove actual ID
                App.PlayListIds.RemoveAt(0);

                // The finished item was the head and has just been removed, so any remaining entry
                // is the next theme; the index advances and navigation goes to App.PlayListIds[0].
                if (App.PlayListIds.Count > 0)
                {
                    // Add Index
                    App.PlayListIndex++;
                    // Play List continue
                    App.Root.NavigateToThemeStart(Config.GetTheme(App.PlayListIds[0]));
                }
            }

            // Vibrating
            if (App.PlayListIds.Count == 0)
            {
                // Runs both for a single video and after the last playlist item, since the list is
                // empty in both cases.
                Vibrate.Do(3);
            }
        }

        protected void BtnMoreInfoClicked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri(string.Format(@"http://app.vendor.example/api.aspx?mode=5&themeid={0}", this.Item.Id)));
        }

        protected void BtnBackClicked(object sender, EventArgs e)
        {
            App.Root.NavigateToHome();
        }
    }
}
