// Stand-in for the package Plugin.Vibrate (the phone's vibrator), which no registry here serves.
// It counts each vibration and raises Vibrated, which the phone prints.
using System;

namespace Plugin.Vibrate
{
    public class VibrateImplementation
    {
        public int Count { get; private set; }

        public event Action<TimeSpan> Vibrated;

        public void Vibration(TimeSpan duration)
        {
            Count++;
            Vibrated?.Invoke(duration);
        }
    }

    public static class CrossVibrate
    {
        public static VibrateImplementation Current { get; } = new VibrateImplementation();
    }
}
