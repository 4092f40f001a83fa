using System;
using System.IO;
using System.Threading;
using Xunit;

namespace SelroVan.Tests
{
    /// <summary>
    /// Drives the app through the phone stand-in, with a fresh device folder for each test.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly StringWriter Log = new StringWriter();
        protected readonly Phone.Phone Phone;

        protected PhoneTest()
        {
            Phone = new Phone.Phone(Path.Combine(Path.GetTempPath(), "selrovan-" + Guid.NewGuid().ToString("N")), 480, 800, Log);
        }

        public void Dispose() => Phone.Dispose();

        /// <summary>The app's files folder on the device.</summary>
        protected string Files => Path.Combine(Phone.Device, "data/data/com.selrovan.app/Documents");

        protected string Printed()
        {
            lock (Log) return Log.ToString();
        }

        protected string Do(string command) => Phone.Do(command);

        /// <summary>Shows the screen until it holds text.</summary>
        protected string WaitFor(string text, double seconds = 15)
        {
            string screen = Do("show");
            for (var end = DateTime.Now.AddSeconds(seconds); !screen.Contains(text) && DateTime.Now < end; screen = Do("show"))
            {
                Thread.Sleep(200);
            }
            Assert.Contains(text, screen);
            return screen;
        }

        /// <summary>Starts the app, waits for the first sync and goes back home.</summary>
        protected string StartHome()
        {
            Phone.Start();
            WaitFor("100 %");
            Do("back");
            return WaitFor("Clear Head");
        }
    }
}
