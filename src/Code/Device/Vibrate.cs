/*
 * Vibrates the device Count times unless the TableQuery entry "2" holds "1". Each pulse lasts 500
 * ms and pulses start 600 ms apart, so there is a 100 ms pause between them.
 */
using Plugin.Vibrate;
using System;
using System.Threading.Tasks;

namespace SelroVan.Code.Device
{
    public class Vibrate
    {
        public static void Do(int Count = 1)
        {
            TableQuery VibrateOff = TableQuery.Get("2");
            if (VibrateOff != null && VibrateOff.Value != null && VibrateOff.Value == "1")
            {
                //deaktiviert
                return;
            }

            Vibrate v = new Vibrate();
            // Not awaited, so Do returns once the first pulse has started and the remaining pulses
            // run in the background.
            v.VibrateAsync(Count);
        }

        private async void VibrateAsync(int Count)
        {
            for (int i = 0; i < Count; i++)
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(500));
                await Task.Delay(600);
            }
        }

    }
}
