/*
 * Page that shows a headline and news text, storing each string in a field and copying it onto its
 * label whenever the property is set.
 */
using Xamarin.Forms;

namespace SelroVan.Views.News
{
    public partial class News : ContentPage
    {
        string lblText;
        public string LabelText
        {
            // Returns the stored copy, not the label's current Text.
            get { return lblText; }
            set { lblText = value; lblNews.Text = value; }
        }

        string lblHeadlineText;
        public string LabelHeadline
        {
            get { return lblHeadlineText; }
            set { lblHeadlineText = value; lblHeadline.Text = value; }
        }

        public News()
        {
            InitializeComponent();
        }
    }
}
