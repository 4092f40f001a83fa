/*
 * Takes a snapshot of the current screen size from the XamJam screen plugin and classifies it as
 * landscape or portrait. The values are not updated afterwards, so callers must call Get again
 * after a rotation.
 */
using SelroVan.Themes;

namespace SelroVan.Code.Screen
{
    public class Screen
    {
        public static Screen Get()
        {
            Screen screen = new Screen();
            Plugin.XamJam.Screen.Abstractions.ScreenSize size = Plugin.XamJam.Screen.CrossScreen.Current.Size;

            screen.Width = size.Width;
            screen.Height = size.Height;
            // Only strictly wider counts as landscape: 1920 by 1080 gives Landscape, while a
            // square screen gives Portrait.
            if (screen.Width > screen.Height)
            {
                screen.Orientation = OrientationType.Landscape;
            }
            else
            {
                screen.Orientation = OrientationType.Portrait;
            }

            return screen;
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
