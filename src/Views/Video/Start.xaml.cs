/*
 * Gate page shown before a video. Each appearance starts a percentage label fed by
 * App.SyncThemeFinished, then checks whether the item is bought or unlocked, and runs an in-app
 * purchase if it is not. Once access is settled, it loads the item config and either pushes the
 * player at once (playlist) or shows a two-step intro. StepNo holds the intro step shared by the
 * next and back handlers. InAppBuy_Callback and AgainEvent re-enter the same flow after a purchase
 * result or an error.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SelroVan.Code.Themes;
using SelroVan.Code.VitalCode;
using SelroVan.Themes;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using SelroVan.Code.InAppPurchase;

namespace SelroVan.Views.Video
{
    public partial class Start : ContentPage
    {
        Item Item;
        ItemConfig ItemCnfg;
        /// <summary>
        /// Inserted as the first child of Panel1 and hosts the percentage label that ProcessBar
        /// adds.
        /// </summary>
        AbsoluteLayout Progress;
        string Lng;
        /// <summary>
        /// Set to 1 by PanelNext and back to 0 by PanelBack; at step 1 the next button opens the
        /// player.
        /// </summary>
        int StepNo = 0; // 0=Infos, 1=Lebensmittel

        public Start(Item _Item)
        {
            InitializeComponent();
            this.Item = _Item;

            this.Error1.IsVisible = false;
            this.BackPanel.IsVisible = false;

            NavigationPage.SetTitleIcon(this, "logo.png");
            this.Title = this.Item.Title;

            // Only "de" selects the German texts; every other language falls back to English.
            this.Lng = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            Progress = Common.GetProgressOverlay();
            this.Panel1.Children.Insert(0, Progress);

            Error1.Text = TranslationManager.Get("Error1");
            Panel_NextButton.Text = TranslationManager.Get("Next");
            Panel_BackButton.Text = TranslationManager.Get("Back");
        }

        protected override void OnAppearing()
        {
            this.ProcessBar();
            this.doStartAsync();
        }

        private async void doStartAsync()
        {
            // Reset so the polling label starts at 0% and keeps running until the sync reports 100
            // again.
            App.SyncThemeFinished = 0;

            this.Progress.IsVisible = true;
            this.BackPanel.IsVisible = false;
            this.Panel_StepButtons.IsVisible = true;

            if (this.HasBought())
            {
                StartGetConfigAndSyncVideo();
            }
            else
            {
                // The purchase data is refreshed first, so entry "4" is reread afterwards and can
                // unlock the item without a new purchase.
                await InApp.LoadAndSaveTask();

                TableQuery queryPaket = TableQuery.Get("4");
                // The match ignores case because the stored value is lowered before Contains.
                if (queryPaket != null && !String.IsNullOrEmpty(queryPaket.Value) && queryPaket.Value.ToLower().Contains("0011paket"))
                {
                    // No need to buy all - has already the right paket
                    StartGetConfigAndSyncVideo();
                }
                else
                {
                    // Stored on App before the purchase starts, so this page can be reached while
                    // the purchase runs.
                    App.Nav_VideoStart = this;

                    string PaketId = "";
                    // Ask for In App Purchase
                    string Result = await InApp.PurchaseItem(this.Item.Id.ToLower(), PaketId);

                    // An empty result means success; any other string is shown as the error text.
                    if (Result == "")
                    {
                        // Everything ok!
                        await DisplayAlert("Vielen Dank", "Der Kauf wurde durchgeführt!", "Ok");
                        StartGetConfigAndSyncVideo();
                    }
                    else
                    {
                        // Rechnung nicht bezahlt
                        await DisplayAlert("Error", Result, "Ok");
                    }
                }
            }
        }

        private bool HasBought()
        {
            // IsSuperApp skips the purchase check entirely.
            if (SelroVan.Code.VitalCode.VitalCode.IsSuperApp())
            {
                return true;
            }

            TableQuery query = TableQuery.Get("4");
            if (!Common.HasBought(this.Item, query))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// On failure the step buttons are hidden and the back panel is shown, where BackEvent
        /// leaves the page and AgainEvent restarts doStartAsync.
        /// </summary>
        public void InAppBuy_Callback(bool Ok, string Message = "")
        {
            if (Ok)
            {
                this.StartGetConfigAndSyncVideo();
            }
            else
            {
                DisplayAlert("Error", Message, "OK");
                this.Progress.IsVisible = false;
                this.Panel_StepButtons.IsVisible = false;
                this.BackPanel.IsVisible = true;
            }
        }

        private async void StartGetConfigAndSyncVideo()
        {
            // A null config is not handled here; StartVideo shows Error1 for it.
            this.ItemCnfg = await Item.GetConfig(this.Item.Id);
            this.StartVideo();
        }

        /// <summary>
        /// Polls every 500 ms and stops only once App.SyncThemeFinished reaches 100; until then the
        /// label keeps updating even while the overlay is hidden.
        /// </summary>
        private async void ProcessBar()
        {
            Label ProgressLabel = new Label();
            ProgressLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            ProgressLabel.HorizontalTextAlignment = TextAlignment.Center;
            ProgressLabel.VerticalTextAlignment = TextAlignment.Center;
            ProgressLabel.HeightRequest = 60;

            // Full width through WidthProportional (1 means 100%), 50 units high at the top of the
            // overlay.
            this.Progress.Children.Add(ProgressLabel, new Rectangle(0, 0, 1, 50), AbsoluteLayoutFlags.WidthProportional);
            ProgressLabel.TextColor = Color.White;
            ProgressLabel.FontSize = 20;
            bool Running = true;
            while (Running)
            {
                await Task.Delay(500);
                ProgressLabel.Text = string.Format("{0}%", App.SyncThemeFinished);
                if (App.SyncThemeFinished >= 100)
                {
                    Running = false;
                }
            }
        }

        private void StartVideo()
        {
            this.Progress.IsVisible = false;
            if (this.ItemCnfg == null)
            {
                // Error
                this.Error1.IsVisible = true;
            }
            else
            {
                // A playlist skips the intro, and this page is removed when other pages remain in
                // the stack, so going back does not return here.
                if (App.PlayListIds.Count > 0)
                {
                    // Playlist, start direct
                    this.Navigation.PushModalAsync(new Video(this.Item, this.ItemCnfg));
                    if (this.Navigation.NavigationStack.Count > 1)
                        this.Navigation.RemovePage(this);
                }
                else
                {
                    // Single, show condition
                    string Url = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal).TrimEnd('/') + "/ov/", string.Format("{0}.jpg", this.Item.Id.ToLower()));
                    // Path is "<Personal folder>/ov/<lowercased id>.jpg"; for example, id "AB12"
                    // gives .../ov/ab12.jpg.
                    Img1.Source = Url;
                    Img1.Aspect = Aspect.AspectFill;
                    Img1.HeightRequest = 100;

                    this.Step1_Title.Text = this.Item.Title;
                    this.SetText1();
                }
            }
        }

        private void SetText1()
        {
            if (this.Lng.ToLower() == "de")
            {
                this.Step1_Text.Text = this.ItemCnfg.Locale.De.Video1;
            }
            else
            {
                this.Step1_Text.Text = this.ItemCnfg.Locale.En.Video1;
            }
        }

        protected void PanelNext(object sender, EventArgs e)
        {
            if (this.ItemCnfg == null)
            {
                // Error
                this.Error1.IsVisible = true;
            }
            else
            {
                if (StepNo == 0)
                {
                    this.StepNo = 1;
                    string Text = this.ItemCnfg.Locale.En.Video2;
                    if (this.Lng.ToLower() == "de")
                    {
                        Text = this.ItemCnfg.Locale.De.Video2;
                    }
                    // Markup becomes plain text, so "a<br>b<li>c" turns into "a", "b" and "- c" on
                    // separate lines, and removeHtml then strips any remaining tags.
                    Text = Text.Replace("<br>", Environment.NewLine);
                    Text = Text.Replace("<li>", Environment.NewLine + "- ");
                    Text = Common.removeHtml(Text);
                    this.Step1_Text.Text = Text;
                }
                else
                {
                    // A press at step 1 opens the player modally; unlike the playlist path, this
                    // page stays on the stack.
                    this.Navigation.PushModalAsync(new Video(this.Item, this.ItemCnfg));
                }
            }
        }

        protected void PanelBack(object sender, EventArgs e)
        {
            if (StepNo == 0)
            {
                // At step 0 back leaves the page; at step 1 it returns to the first intro text.
                this.Navigation.RemovePage(this);
            }
            else
            {
                this.StepNo = 0;
                this.Panel_StepButtons.Orientation = StackOrientation.Vertical;
                SetText1();
            }
        }

        protected void BackEvent(object sender, EventArgs e)
        {
            this.Navigation.RemovePage(this);
        }

        protected void AgainEvent(object sender, EventArgs e)
        {
            // Retries the whole flow, including the purchase check.
            this.doStartAsync();
        }
    }
}
