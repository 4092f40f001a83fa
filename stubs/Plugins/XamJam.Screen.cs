// Stand-in for the package Plugin.XamJam.Screen (the device's screen), which no registry here serves.
// The phone sets the screen's size.
namespace Plugin.XamJam.Screen.Abstractions
{
    public struct ScreenSize
    {
        public ScreenSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }
}

namespace Plugin.XamJam.Screen
{
    public class ScreenImplementation
    {
        public Abstractions.ScreenSize Size { get; set; }
    }

    public static class CrossScreen
    {
        public static ScreenImplementation Current { get; } = new ScreenImplementation();
    }
}
