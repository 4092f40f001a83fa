/*
 * Side menu page. MenuListData builds ten fixed entries, each with a translated title and the page
 * type it stands for. Reload binds a new set of entries to ListMenu and exposes that list through
 * the Menu property for code that handles selection.
 */
using System;
using System.Collections.ObjectModel;
using SelroVan.Views;
using SelroVan.Views.HausApotheke;
using SelroVan.Views.Theme;
using Xamarin.Forms;

namespace SelroVan.Views.Menu
{
    public partial class MenuPage : ContentPage
    {
        /// <summary>
        /// After each Reload this points at ListMenu, carrying the freshly bound entries.
        /// </summary>
        public ListView Menu { get; set; }

        public MenuPage()
        {
            InitializeComponent();

            Icon = "settings.png";
            Title = "Menu";
            BackgroundColor = App.BgColor;

            // Reload can be called again later to rebuild the entries, so titles and intro text
            // pick up the current TranslationManager texts.
            Reload();

            ListMenu.SeparatorVisibility = SeparatorVisibility.None;
            ListMenu.SeparatorColor = Color.Transparent;
        }

        public void Reload()
        {
            var menuItems = new MenuListData();
            ListMenu.ItemsSource = menuItems;
            Menu = ListMenu;

            IntroText.Text = TranslationManager.Get("Intro");
        }
    }

    /// <summary>
    /// ImageCell whose text is always white.
    /// </summary>
    public class MenuCell : ImageCell
    {
        public MenuCell()
        {
            TextColor = Color.FromHex("FFFFFF");
        }
    }

    public class MenuItem
    {
        public string Title { get; set; }

        public string IconSource { get; set; }

        /// <summary>
        /// The page type the entry stands for. This file never creates it.
        /// </summary>
        public Type TargetType { get; set; }
    }

    /// <summary>
    /// The order of the Add calls is the display order. Every entry uses the same icon.
    /// </summary>
    public class MenuListData : ObservableCollection<MenuItem>
    {
        public MenuListData()
        {
            Add(new MenuItem() { Title = TranslationManager.Get("Home"), IconSource = "setting.png", TargetType = typeof(Main) });
            Add(new MenuItem() { Title = TranslationManager.Get("All_Themes"), IconSource = "setting.png", TargetType = typeof(All) });
            Add(new MenuItem() { Title = TranslationManager.Get("Haus_Apotheke"), IconSource = "setting.png", TargetType = typeof(HApotheke) });
            Add(new MenuItem() { Title = TranslationManager.Get("Meine_Haus_Apotheke"), IconSource = "setting.png", TargetType = typeof(Views.MyPlaylist.MyPList) });
            Add(new MenuItem() { Title = TranslationManager.Get("Video_Hinweis"), IconSource = "setting.png", TargetType = typeof(Views.VideoInfo.VideoInfo) });
            Add(new MenuItem() { Title = TranslationManager.Get("Vital_Code"), IconSource = "setting.png", TargetType = typeof(Views.VitalCode.VCode) } );
            Add(new MenuItem() { Title = TranslationManager.Get("Language"), IconSource = "setting.png", TargetType = typeof(Views.Lng.Choise) });
            Add(new MenuItem() { Title = TranslationManager.Get("Help"), IconSource = "setting.png", TargetType = typeof(Views.Help.Help) });
            Add(new MenuItem() { Title = TranslationManager.Get("Settings"), IconSource = "setting.png", TargetType = typeof(Views.Settings.Setting) });
            Add(new MenuItem() { Title = TranslationManager.Get("Contact"), IconSource = "setting.png", TargetType = typeof(Views.Contact.Contact) });
        }
    }

    public class MenuListView : ListView
    {
        public MenuListView()
        {
        }
    }
}
