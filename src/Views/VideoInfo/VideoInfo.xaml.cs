/*
 * Lists the info videos from the app configuration with a translated title and description. A
 * tapped entry opens VideoInfoRun, then the selection is cleared so the same entry can be tapped
 * again. The back button goes to the home page instead of the previous page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelroVan.Views.VideoInfo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoInfo : ContentPage
    {
        public VideoInfo()
        {
            InitializeComponent();

            this.Title = TranslationManager.Get("Hint");
            NavigationPage.SetTitleIconImageSource(this, "logo.png");
            this.DescriptionText.Text = TranslationManager.Get("VideoInfoDescription");
            this.LoadLngs();
        }

        private void LoadLngs()
        {
            Config conf = Config.Get(false, false, false);
            this.ListView1.ItemsSource = conf.Infovideo;
        }

        void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return; // has been set to null, do not 'process' tapped event
            }

            // Clearing the selection raises this handler again with a null item, which the check
            // above ignores.
            this.Navigation.PushAsync(new VideoInfoRun((Infovideo)e.SelectedItem));
            ((ListView)sender).SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            Common.GotoHome();
            // Returning true stops the default back navigation after going home.
            return true;
        }

    }
}
