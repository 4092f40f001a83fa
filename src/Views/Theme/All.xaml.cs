/*
 * Lists every theme except packages, rebuilt from Config each time the page appears. Each row
 * shows the theme's states, or its price when it has none. Tapping a row opens Views.Video.Start
 * for that theme, and Back goes home.
 */
using System.Collections.Generic;
using SelroVan.Themes;
using Xamarin.Forms;

namespace SelroVan.Views.Theme
{
    public partial class All : ContentPage
    {
        /// <summary>
        /// Lists every theme but the package, each with its state or, when it has none, its price.
        /// </summary>
        public All()
        {
            InitializeComponent();
            NavigationPage.SetTitleIconImageSource(this, "logo.png");
            Title = TranslationManager.Get("All_Themes");
            PriceInfo.Text = TranslationManager.Get("PriceInfo");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The video's Back returns to this page.
            App.VideoBackMode = 1;
            // Because this runs on every appearance, the rows match Config as it is when the page
            // comes back.
            Load();
        }

        private void Load()
        {
            var rows = new List<AllThemesModel>();
            var config = Config.Get(true, true, true);
            if (config != null)
            {
                foreach (Item item in config.Items)
                {
                    if (!Common.IsPaket(item))
                    {
                        rows.Add(new AllThemesModel { Item = item, State = GetState(item) });
                    }
                }
            }
            ListView1.ItemsSource = rows;
        }

        private static string GetState(Item item)
        {
            var states = new List<string>();
            if (item.Bought) states.Add(TranslationManager.Get("Bought"));
            if (item.Loaded) states.Add(TranslationManager.Get("Loaded"));
            if (item.Seen) states.Add(TranslationManager.Get("Favorit"));
            // Example: a bought and loaded theme shows the translations of "Bought" and "Loaded"
            // joined as "x, y"; a theme with none of the three flags shows item.Price.
            return states.Count > 0 ? string.Join(", ", states) : item.Price;
        }

        void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            // The selection is cleared after the push so that tapping the same row again fires
            // OnSelection; the null this sends is what the check above ignores.
            this.Navigation.PushAsync(new Views.Video.Start(((AllThemesModel)e.SelectedItem).Item));
            ((ListView)sender).SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            Common.GotoHome();
            return true;
        }
    }

    /// <summary>
    /// Row model for the list: the theme and the state text from GetState.
    /// </summary>
    public class AllThemesModel
    {
        public Item Item { get; set; }

        public string State { get; set; }
    }
}
