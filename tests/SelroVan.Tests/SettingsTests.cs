/*
 * Checks the settings flows: entering the vital code, the vibration switch, restoring purchases,
 * the offline download of every theme, and the question about a vital code asked at first start.
 * TableQuery reads back what each action stored. The last test replaces the phone with a second
 * device so the first-start question is asked again.
 */
using System.IO;
using Plugin.InAppBilling;
using Xunit;

namespace SelroVan.Tests
{
    public class SettingsTests : PhoneTest
    {
        [Fact]
        public void VitalCodeIsRefusedAndTheStoredCodeKept()
        {
            StartHome();
            TableQuery.Save(new TableQuery { Id = "5", Value = "OLD1" });
            Assert.Contains("<Vital Code: OLD1>", Do("tap Vital Code"));
            Do("type ABC");
            Assert.Contains("The code is invalid", Do("tap Save"));
            // A refused code sets key 3 to 0, and key 5 still holds the earlier code after the
            // empty entry as well.
            Assert.Equal("0", TableQuery.Get("3").Value);
            Do("type ");
            Assert.Contains("The code is invalid", Do("tap Save"));
            Assert.Equal("OLD1", TableQuery.Get("5").Value);

            // The page answers while the server takes its time, and shows the answer once it comes.
            using var slow = SlowServer(3);
            Do("type ABC");
            string waiting = Do("tap Save");
            Assert.StartsWith("== Vital Code ==", waiting);
            Assert.DoesNotContain("The code is invalid", waiting);
            WaitFor("The code is invalid");
        }

        [Fact]
        public void VibrationOffAndRestoredPurchase()
        {
            StartHome();
            Do("tap Settings");
            Assert.Contains("Vibration  (switch off)", Do("switch Vibration"));
            // Switching vibration off stores 1 under key 2; the video run below then expects no
            // vibrations at all.
            Assert.Equal("1", TableQuery.Get("2").Value);

            // Restore turns the owned id c20003mut into 0003mut under key 4.
            CrossInAppBilling.Current.OwnedProducts.Add("c20003mut");
            Assert.Contains("Restore finished", Do("tap Restore purchases"));
            Assert.Equal("0003mut", TableQuery.Get("4").Value);

            Do("menu");
            Do("tap Home");
            OpenVideo("Inner Calm");
            Do("thumbs down");
            WaitFor("Your body will thank you");
            Do("wait 1.5");
            Assert.Equal(0, Vibrations());
        }

        [Fact]
        public void DownloadForOfflineLoadsEveryThemeNotLoaded()
        {
            Phone.Start();
            WaitFor("100 %");
            Assert.StartsWith("== Load all data for offline use ==", Do("tap Offline Download"));
            Assert.StartsWith("== 5d SelroVan ==", Do("tap No, perhaps later"));

            Do("tap Settings");
            Do("tap Offline Download");
            // The counter runs from 1 / 6 to 6 / 6. Each of the six themes ends up stored with its
            // first frame on disk, and the package id 0011paket is never fetched.
            Assert.Contains("Please wait...\n1 / 6\n[Cancel]", Do("tap Yes, go on"));
            WaitFor("Download finished\n6 / 6");
            foreach (string id in new[] { "0001ruhe", "0002schlaf", "0003mut", "0004ruecken", "0005kopf", "0006freude" })
            {
                Assert.NotNull(TableQuery.Get(id));
                Assert.True(File.Exists(Path.Combine(Files, "theme", id, "f_1_0.jpg")), id);
            }
            Assert.Null(TableQuery.Get("0011paket"));
        }

        [Fact]
        public void FirstSyncQuestionLeadsToTheVitalCodeOrHome()
        {
            Phone.Start();
            WaitFor("100 %");
            Assert.StartsWith("== Vital Code ==", Do("tap Yes"));

            Phone.Dispose();
            // Suffixing the device path gives a fresh install, so the question returns and No
            // leads straight home.
            Phone = new Phone.Phone(Phone.Device + "-2", 480, 800, Log);
            Phone.Start();
            WaitFor("100 %");
            Assert.StartsWith("== 5d SelroVan ==", Do("tap No"));
        }
    }
}
