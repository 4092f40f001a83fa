using System.Globalization;
using System.Linq;
using SelroVan.Views.Menu;
using Xamarin.Forms;

namespace SelroVan.Views.Lng
{
    public partial class Choise : ContentPage
    {
        /// <summary>
        /// The cultures that TranslationManager has tables for.
        /// </summary>
        static readonly string[] Cultures = { "de-DE", "en-GB", "fr-FR", "es-ES", "it-IT", "th-TH", "ar-AE", "zh-CN", "fa-IR", "el-GR" };

        public Choise()
        {
            InitializeComponent();
            NavigationPage.SetTitleIconImageSource(this, "logo.png");
            Title = TranslationManager.Get("Language");
            ListView1.ItemsSource = Cultures.Select(c => new CultureInfo(c)).ToList();
        }

        /// <summary>
        /// Stores the chosen culture under key "6" and goes home, so every text shows in it.
        /// </summary>
        void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            string name = ((CultureInfo)e.SelectedItem).Name;
            TableQuery.Save(new TableQuery { Id = "6", Value = name });
            TranslationManager.SetCulture(name);
            ((MenuPage)App.Root.Master).Reload();
            Common.GotoHome();
        }
    }
}
