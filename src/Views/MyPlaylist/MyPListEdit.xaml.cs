/*
 * Editor for a new playlist. On each appearance LoadThemes offers one row per owned topic, meaning
 * free, super app or bought, and leaves out pack items. Switches are capped at five checked rows.
 * Saving needs a title and at least one topic, stores the checked ids comma-joined, then removes
 * this page so MyPList reloads.
 */
using System;
using System.Collections.Generic;
using SelroVan.Themes;
using SelroVan.Views.HausApotheke;
using Xamarin.Forms;

namespace SelroVan.Views.MyPlaylist
{
    public partial class MyPListEdit : ContentPage
    {
        public MyPListEdit()
        {
            InitializeComponent();
            // Title here is the title entry control, which hides the page's Title string.
            Title.Placeholder = TranslationManager.Get("Enter title");
            btnSave.Text = TranslationManager.Get("Save");
            lblChooseTopics.Text = TranslationManager.Get("Please choose a topic");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Rebuilt on each appearance, so earlier checks are cleared.
            LoadThemes();
        }

        protected  void ToggleChanged(object sender, EventArgs e)
        {
            int number = checkToggles();
            // Counts the Checked flags in the bound models. With six checked, the alert is shown
            // and the switch that fired is turned off again.
            if (number > 5)
            {
                DisplayAlert(TranslationManager.Get("Fehler"), TranslationManager.Get("ToggleErrorPListEdit"), "Ok");
                ((Switch)sender).IsToggled = false;
            }
        }

        private void LoadThemes()
        {
            var config = Config.Get(true, true, true);
            if (config == null || config.Items == null)
            {
                DisplayAlert(TranslationManager.Get("Fehler"), TranslationManager.Get("ErrMyPlistEdit"), "OK");
                return;
            }
            List<Themes.Item> res = config.Items;
            try
            {
                // If any Id is null, FindAll throws and the catch leaves res as the unfiltered
                // list.
                res = res.FindAll(t => !t.Id.ToLower().Contains("0011paket"));
            }
            catch
            {

            }
            var tq = TableQuery.Get("4"); // 4 = InAppBuy

            var IsSuperUserApp = SelroVan.Code.VitalCode.VitalCode.IsSuperApp();

            var models = new List<MyPlistViewModel>();
            try
            {
                foreach (var item in res)
                {
                    item.Bought = false;
                    // The non-short-circuit | still reads both sides. Free "1" or a super app
                    // marks the item owned without checking purchases.
                    if ((item.Free == "1") | IsSuperUserApp)
                    {
                        item.Bought = true;
                    }
                    else
                    {
                        if (Common.HasBought(item, tq)) { item.Bought = true; }
                    }
                    // Only owned items become choices, and all start unchecked.
                    if (item.Bought)
                    {
                        var m = new MyPlistViewModel();
                        m.Id = item.Id;
                        m.Title = item.Title;
                        m.Checked = false;
                        models.Add(m);
                    }
                }
            }
            catch(Exception ex)
            {
                // A failure part way through keeps the models built so far and binds them.
                DisplayAlert(TranslationManager.Get("Error"), "Error 111: " + ex.Message, "Ok");
            }
            ListView1.ItemsSource = models;
        }

        private int checkToggles()
        {
            var number = 0;
            // Relies on LoadThemes having bound a List of MyPlistViewModel.
            var models = (List<MyPlistViewModel>)ListView1.ItemsSource;
            foreach (var model in models)
            {
                if (model.Checked)
                {
                    number++;
                }
            }

            return number;
        }

        protected void SaveClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Title.Text))
            {
                DisplayAlert(TranslationManager.Get("Error"), TranslationManager.Get("Please enter a title"), "Ok");
                return;
            }
            List<string> list_Ids = new List<string>();
            foreach (var item in (List<MyPlistViewModel>)ListView1.ItemsSource)
            {
                if (item.Checked)
                {
                    list_Ids.Add(item.Id);
                }
            }
            // A list with no checked topic is refused, as is an empty or blank title above.
            if (list_Ids.Count == 0)
            {
                DisplayAlert(TranslationManager.Get("Error"), TranslationManager.Get("Please choose a topic"), "Ok");
                return;
            }

            var p = new Code.Playlist.Playlist();
            p.Title = Title.Text;
            // Ids are joined with "," and no spaces, the same form MyPList splits.
            p.Themes = string.Join(",", list_Ids);
            Code.Playlist.Playlist.Save(p);

            // Removing the page returns to MyPList, whose OnAppearing reloads it.
            Navigation.RemovePage(this);
        }
    }

    /// <summary>
    /// One selectable row per owned topic, holding its id, title and whether it is checked.
    /// </summary>
    public class MyPlistViewModel
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public bool Checked { get; set; }
    }
}
