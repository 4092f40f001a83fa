/*
 * Page listing the user's own playlists from Playlist.GetAll. Each playlist's stored topic ids are
 * turned into titles from Config. The page reloads on every appearance, deletes a list after
 * confirmation and starts playback on selection the same way HApotheke does, through
 * App.PlayListIds, App.PlayListIndex and a pushed Start page.
 */
using System;
using System.Collections.Generic;
using SelroVan.Code.Playlist;
using SelroVan.Views.Video;
using Xamarin.Forms;

namespace SelroVan.Views.MyPlaylist
{
    public partial class MyPList : ContentPage
    {
        public MyPList()
        {
            InitializeComponent();
            NavigationPage.SetTitleIcon(this, "logo.png");
            Title = TranslationManager.Get("Meine_Haus_Apotheke");
            BtnNew.Text = TranslationManager.Get("New List");
            ExplanationTextMyPlist.Text = TranslationManager.Get("ExplanationTextMyPlist");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loading here rather than in the constructor means a list saved in MyPListEdit shows
            // up once that page removes itself.
            App.VideoBackMode = 3;
            Load();            
        }

        protected override bool OnBackButtonPressed()
        {
            Common.GotoHome();
            return true;
        }

        protected void BtnNewClicked(object sender, EventArgs e)
        {
            // Opens the editor for a new list.
            Navigation.PushAsync(new MyPListEdit());
        }

        private void Load()
        {
            var config = Config.Get();
            var playlist = Playlist.GetAll();

            foreach (var item in playlist)
            {
                var itemNames = new List<string>();
                if (!string.IsNullOrEmpty(item.Themes))
                {
                    var Themes = item.Themes.Split(',');
                    foreach (var ThemeId in Themes)
                    {
                        // Matches exact split ids. Unknown ids are left out of the titles.
                        var res = config.Items.Find(t => t.Id == ThemeId);
                        if (res != null)
                        {
                            itemNames.Add(res.Title_De);
                        }
                    }
                }
                item.ThemesTitles = string.Join(", ", itemNames);
            }
            ListView1.ItemsSource = playlist;
        }

        public void OnDelete(object sender, EventArgs e)
        {
            // The cast needs the context MenuItem's CommandParameter to hold a Playlist. Anything
            // else throws InvalidCastException.
            var p = (Code.Playlist.Playlist)((MenuItem)sender).CommandParameter;
            DoDelete(p);
        }

        private async void DoDelete(Code.Playlist.Playlist PlayItem)
        {
            // Only the "Ja" answer deletes, and the list is then reloaded to show the change.
            if (await DisplayAlert("Löschen", $"Möchten Sie die Liste {PlayItem.Title} löschen?", "Ja", "Nein"))
            {
                Playlist.Delete(PlayItem);
                Load();
            }
        }

        private void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            var item = (Code.Playlist.Playlist)e.SelectedItem;
            // Replaces the shared playlist and starts at the first id.
            App.PlayListIds = new List<string>();
            App.PlayListIndex = 0;
            // A list with no topics stored gives no ids, as in Load.
            var themessplit = (item.Themes ?? "").Split(',');
            foreach (var theme in themessplit)
            {
                // Empty pieces from stray commas are skipped.
                if (!string.IsNullOrEmpty(theme))
                {
                    App.PlayListIds.Add(theme);
                }
            }            

            // A playlist with no usable ids pushes nothing and stays selected.
            if (App.PlayListIds.Count > 0)
            {                  
                Navigation.PushAsync(new Start(Config.GetTheme(App.PlayListIds[0])));

                //deselect from ListView
                ((ListView)sender).SelectedItem = null;
            }
        }

    }
}
