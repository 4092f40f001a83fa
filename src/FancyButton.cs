/*
 * A Button subclass that adds no behaviour of its own yet.
 */
using Xamarin.Forms;

namespace SelroVan
{
    public class FancyButton : Button
    {
        public FancyButton()
        {
        }
    }
}
