/*
 * Offers to download the themes; Yes loads each theme that is neither a package nor loaded, one at
 * a time with a running count, and No goes back. Cancel only sets a flag that the loop checks
 * before the next theme. The flag belongs to the page, so every new page starts uncancelled.
 */
using System;
using System.Collections.Generic;
using SelroVan.Themes;
using Xamarin.Forms;

namespace SelroVan.Views.Settings
{
    public partial class DownloadAllThemes : ContentPage
    {
        bool Cancelled = false;

        public DownloadAllThemes()
        {
            InitializeComponent();
            NavigationPage.SetTitleIconImageSource(this, "logo.png");
            Title = TranslationManager.Get("DownloadAllOffline");
            LbQuestion.Text = TranslationManager.Get("LoadData");
            BtnYes.Text = TranslationManager.Get("YesLoadData");
            BtnNo.Text = TranslationManager.Get("NoLoadData");
            BtnCancel.Text = TranslationManager.Get("Abbrechen");
        }

        protected void NoClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        protected void CancelClicked(object sender, EventArgs e)
        {
            // The download in progress still finishes; the loop stops before the next theme and
            // then shows the finished text.
            Cancelled = true;
        }

        /// <summary>
        /// Loads one theme after the other that is not loaded yet; Cancel stops before the next
        /// one.
        /// </summary>
        protected async void YesClicked(object sender, EventArgs e)
        {
            Question.IsVisible = false;
            Loading.IsVisible = true;
            LbStatus.Text = TranslationManager.Get("PleaseWait");

            var themes = new List<Item>();
            var config = Config.Get(false, false, true);
            if (config != null)
            {
                // With no config the list stays empty, the loop never runs and the page goes
                // straight to finished.
                themes = config.Items.FindAll(t => !Common.IsPaket(t) && !t.Loaded);
            }

            for (int i = 0; i < themes.Count && !Cancelled; i++)
            {
                // With 3 themes the label reads 1 / 3, then 2 / 3, then 3 / 3.
                LbCount.Text = string.Format("{0} / {1}", i + 1, themes.Count);
                await Item.GetConfig(themes[i].Id);
            }

            BtnCancel.IsVisible = false;
            LbStatus.Text = TranslationManager.Get("DownloadFinished");
        }
    }
}
