/*
 * Shows a looping video in a full-page web view, picking the video file from the language code of
 * the Infovideo given to the constructor. Each appearance rebuilds the HTML and layout, and
 * leaving the page or pressing back swaps the web view source for a placeholder string.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelroVan.Views.VideoInfo
{
    public class VideoInfoRun : ContentPage
    {
        private Infovideo IVideo;
        WebView Wv = new WebView();

        public VideoInfoRun (Infovideo _IVideo)
		{
            Title = TranslationManager.Get("Erklärungsvideo");
            NavigationPage.SetTitleIconImageSource(this, ImageSource.FromFile("logo.png"));
            IVideo = _IVideo;
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so returning to the page rebuilds the HTML and replaces
            // Content.
            Load();
        }

        private void Load()
        {

            string Lng = IVideo.Lng;
            string html = "<html><head>" +
            "<style>" +
            "html, body { height:100%; background:black; }" +
            "body { margin:0; padding:0 }" +
            "video { width:100%; min-height:300px; height:100%; }" +
            "</style>" +
            "</head><body>";

            // Lng goes unescaped into the file name, so "de" yields .../videos/de.mp4.
            html += string.Format("<video loop autoplay controls=\"true\" src='https://app.videohost.example/inappdata/videos/{0}.mp4' type=\"video/mp4\"></video></body></html>", Lng);


            var browser = new HtmlWebViewSource();
            browser.Html = html;
            Wv.Source = browser;

            Wv.HorizontalOptions = LayoutOptions.FillAndExpand;
            Wv.VerticalOptions = LayoutOptions.FillAndExpand;



            StackLayout mainStackLayout = new StackLayout();

            mainStackLayout.Children.Add(Wv);

            Content = mainStackLayout;


        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Wv.Source = "<html></html>";
        }

        protected override bool OnBackButtonPressed()
        {
            Wv.Source = "<html></html>";
            // Returning false lets the default back navigation continue after the source swap.
            return false;
        }


    }
}
