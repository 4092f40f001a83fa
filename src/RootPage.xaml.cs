/*
 * Builds the app's master-detail shell. The constructor prepares the database tables, runs the
 * migration and sets the culture before any page is created. It then wires the menu so that
 * tapping an item swaps the detail page. Each navigation method replaces Detail with a fresh
 * NavigationPage instead of pushing onto the current one, so every switch starts a new navigation
 * stack.
 */
using System;
using SelroVan.Themes;
using SelroVan.Views.Menu;
using Xamarin.Forms;
using MenuItem = SelroVan.Views.Menu.MenuItem;


namespace SelroVan
{
    public class RootPage : MasterDetailPage
    {
        public RootPage()
        {
            Db.InitTables();
            // Carries a vital code stored by the older app over.
            Code.Migrate.Migrate.Start();
            TranslationManager.SetCulture("AUTO");

            MenuPage menuPage = new MenuPage();
            menuPage.Menu.ItemTapped += (sender, e) => NavigateTo(e.Item as MenuItem);
            Master = menuPage;
            Detail = new NavigationPage(new Views.Main())
            {
                BarBackgroundColor = App.NavigationBarBGColor,
                BarTextColor = App.NavigationBarForeColor
            };
            NavigationPage.SetTitleIcon(Detail, "logo.png");
        }

        void NavigateTo(MenuItem menu)
        {
            // The item's TargetType must be a Page type with a public parameterless constructor,
            // or CreateInstance or the cast throws. A tapped item that is not a MenuItem arrives
            // as null and throws here as well.
            Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
            NavigationPage.SetTitleIcon(displayPage, "logo.png");
            Detail = new NavigationPage(displayPage)
            {
                BarBackgroundColor = App.NavigationBarBGColor,
                BarTextColor = App.NavigationBarForeColor
            };
            // Hides the master menu once the new detail page is in place.
            IsPresented = false;
        }

        public void NavigateToThemeStart(Item Item)
        {
            // Unlike NavigateTo, this method and the ones below leave the bar colours and title
            // icon at their defaults.
            Detail = new NavigationPage(new Views.Video.Start(Item));
        }

        public void NavigateToThemeFinished(Item _Item, Code.Themes.ItemConfig _ItemCnfg)
        {
            Detail = new NavigationPage(new Views.Video.Finished(_Item, _ItemCnfg));
        }

        public void NavigateToHome()
        {
            Detail = new NavigationPage(new Views.Main());
        }

        public void NavigateToAllThemes()
        {
            Detail = new NavigationPage(new Views.Theme.All());
        }

        public void NavigateToHausapotheke()
        {
            Detail = new NavigationPage(new Views.HausApotheke.HApotheke());
        }

        public void NavigateToMeineHausapotheke()
        {
            Detail = new NavigationPage(new Views.MyPlaylist.MyPList());
        }

        void OnMenuItemTapped(object sender, ItemTappedEventArgs e){
            NavigateTo(e.Item as MenuItem);
        }
    }
}
