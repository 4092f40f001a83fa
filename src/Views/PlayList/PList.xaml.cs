/*
 * Content page whose constructor only loads its markup through InitializeComponent.
 */
using SelroVan.Views.PlayList;
using Xamarin.Forms;

namespace SelroVan.Views.PlayList
{
    public partial class PList : ContentPage
    {
        public PList()
        {
            InitializeComponent();
        }
    }
}
