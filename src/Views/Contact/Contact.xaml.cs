/*
 * Contact page that opens fixed web and mail addresses through the platform, and also hides a tap
 * counter on the FbText label that switches the stored autoplay setting on and off.
 */
using System;
using Xamarin.Forms;

namespace SelroVan.Views.Contact
{
    public partial class Contact : ContentPage
    {
        /// <summary>
        /// Counts taps on FbText since the last switch. It goes back to 0 after each switch.
        /// </summary>
        int FbClickedCnt = 0;
        public Contact()
        {
            InitializeComponent();
            FbText.Text = TranslationManager.Get("FbText");
            // A Label has no click event, so a tap recognizer sends its taps to FbTextClicked.
            FbText.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => FbTextClicked())
            });
        }

        public void ClickedFb(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://app.sample-vendor.example/api.aspx?mode=8"));
        }

        public void ClickedHp(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://www.sample-vendor.example"));
        }

        public void ClickedMail(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("mailto:office@sample-vendor.example"));
        }

        public void FbTextClicked()
        {
            FbClickedCnt++;
            // The switch happens on the sixth tap. Taps 1 to 5 only raise the count, and tap 6
            // gives 6 > 5.
            if (FbClickedCnt > 5)
            {
                var c = new TableQuery();
                c.Id = "7"; // ocAutoPlay
                
                var tq = TableQuery.Get("7");
                // Only a stored value of exactly "1" counts as on. A missing row, a null value or
                // any other text all switch to "1".
                if (tq != null && tq.Value != null && tq.Value == "1")
                {
                    c.Value = "0"; // false
                    DisplayAlert("Autoplay", "Autoplay deaktiviert", "Ok");
                }                    
                else
                {
                    c.Value = "1"; // true
                    DisplayAlert("Autoplay", "Autoplay aktiviert", "Ok");
                }

                // Saves the new object c, not the loaded tq, so the row written holds only the Id
                // and Value set here.
                TableQuery.Save(c);
                FbClickedCnt = 0;
            }            
        }
    }
}
