using SelroVan.Themes;

namespace SelroVan.Code.Screen
{
    public class Screen
    {
        /// <summary>
        /// Takes a snapshot of the current screen size. A square screen counts as portrait.
        /// </summary>
        public static Screen Get()
        {
            Screen tmp = new Screen();
            Plugin.XamJam.Screen.Abstractions.ScreenSize ProcessedData = Plugin.XamJam.Screen.CrossScreen.Current.Size;

            tmp.Width = ProcessedData.Width;
            tmp.Height = ProcessedData.Height;
            if (tmp.Width > tmp.Height)
            {
                tmp.Orientation = OrientationType.Landscape;
            }
            else
            {
                tmp.Orientation = OrientationType.Portrait;
            }

            return tmp;
        }

        public double Height;
        public double Width;
        public OrientationType Orientation;

        public enum OrientationType
        {
            Landscape,
            Portrait
        }
    }
}
