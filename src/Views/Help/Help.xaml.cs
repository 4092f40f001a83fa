/*
 * Help page: puts the logo in the title bar and fills the title and help text from
 * TranslationManager by key.
 */
using Xamarin.Forms;

namespace SelroVan.Views.Help
{
    public partial class Help : ContentPage
    {
        public Help()
        {
            InitializeComponent();
            NavigationPage.SetTitleIconImageSource(this, "logo.png");
            Title = TranslationManager.Get("Help");
            HelpText.Text = TranslationManager.Get("VideoInfoDescription");
        }
    }
}
