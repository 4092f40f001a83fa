using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Plugin.InAppBilling;
using SQLite;
using Xunit;

namespace SelroVan.Tests
{
    /// <summary>
    /// Drives the app through the phone stand-in, with a fresh device folder for each test.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly StringWriter Log = new StringWriter();
        protected Phone.Phone Phone;

        protected PhoneTest()
        {
            CrossInAppBilling.Current.OwnedProducts.Clear();
            Phone = new Phone.Phone(Path.Combine(Path.GetTempPath(), "selrovan-" + Guid.NewGuid().ToString("N")), 480, 800, Log);
        }

        public void Dispose() => Phone.Dispose();

        /// <summary>Turns the phone off and on again: the app starts anew on the same device.</summary>
        protected void Restart()
        {
            Phone.Dispose();
            Phone = new Phone.Phone(Phone.Device, 480, 800, Log);
            Phone.Start();
        }

        /// <summary>The app's files folder on the device.</summary>
        protected string Files => Path.Combine(Phone.Device, "data/data/com.selrovan.app/Documents");

        protected string Printed()
        {
            lock (Log) return Log.ToString();
        }

        protected string Do(string command) => Phone.Do(command);

        protected int Vibrations() => Printed().Split('\n').Count(l => l.StartsWith("vibrate:"));

        protected static void Eventually(Func<bool> condition, double seconds = 15)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); !condition() && DateTime.Now < end;)
            {
                Thread.Sleep(200);
            }
            Assert.True(condition());
        }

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

        /// <summary>Points the app at a server that holds each request for some seconds, then drops it.</summary>
        protected static IDisposable SlowServer(double seconds)
        {
            var slow = new TcpListener(IPAddress.Loopback, 0);
            slow.Start();
            Http.ServerAddress = string.Format("http://127.0.0.1:{0}/api.aspx", ((IPEndPoint)slow.LocalEndpoint).Port);
            return new Timer(_ => slow.Stop(), null, (int)(seconds * 1000), Timeout.Infinite);
        }

        /// <summary>Writes the older app's database: a Content table of keys and values.</summary>
        internal static void OldDatabase(string file, params string[] keysAndValues)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using var conn = new SQLiteConnection(file);
            conn.Execute("CREATE TABLE Content (key TEXT, value TEXT)");
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                conn.Execute("INSERT INTO Content VALUES (?, ?)", keysAndValues[i], keysAndValues[i + 1]);
            }
        }

        /// <summary>Opens a bought theme on screen and goes through its two steps to the video.</summary>
        protected string OpenVideo(string title)
        {
            Do("tap " + title);
            WaitFor("Sit down comfortably.");
            Do("tap Next");
            return Do("tap Next");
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
