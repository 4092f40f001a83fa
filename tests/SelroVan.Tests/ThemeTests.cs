/*
 * Covers the theme pages: the catalogue, a free theme's two intro steps, refused and completed
 * payments, the video that follows the thumbs, the page after repeated views, the hidden autoplay
 * toggle and a failed config load. Purchases are simulated by adding ids to the billing plugin's
 * owned set and calling the app's callback on the phone's thread. Results are read from screen
 * text, TableQuery, Tracking and the test server's buy records.
 */
using System.IO;
using System.Linq;
using Plugin.InAppBilling;
using SelroVan.Themes;
using Xunit;

namespace SelroVan.Tests
{
    public class ThemeTests : PhoneTest
    {
        [Fact]
        public void AllThemesShowsEachThemesStateAndOpensIt()
        {
            StartHome();
            string all = Do("tap All Themes");
            Assert.Contains("€ 3.99 per theme", all);
            Assert.Contains("- Inner Calm · Bought", all);
            Assert.Contains("- Good Sleep · € 3,99", all);
            // Exactly six theme rows are listed, and the package has no row.
            Assert.Equal(6, all.Split('\n').Count(l => l.StartsWith("- ")));
            Assert.DoesNotContain("Complete Package", all);

            OpenVideo("Inner Calm");
            Do("thumbs down");
            WaitFor("Your body will thank you");
            Do("menu");
            Assert.Contains("- Inner Calm · Bought, Loaded, Fav.", Do("tap All Themes"));
            Assert.StartsWith("== Courage ==", Do("tap Courage"));
        }

        [Fact]
        public void FreeThemeLoadsAndShowsItsTwoSteps()
        {
            StartHome();
            Do("tap Inner Calm");
            string step1 = WaitFor("Inner Calm: Sit down comfortably.");
            Assert.Contains("{ov/0001ruhe.jpg}", step1);
            // The stored config matches the bundled JSON file exactly, and twelve frame images sit
            // in the theme's folder.
            Assert.Equal(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "data/themes/0001ruhe.json")), TableQuery.Get("0001ruhe").Value);
            Assert.Equal(12, Directory.GetFiles(Path.Combine(Files, "theme/0001ruhe"), "f_*.jpg").Length);

            string step2 = Do("tap Next");
            Assert.Contains("Put both thumbs on.\nThen:\n- breathe calmly\n- let go\n", step2);
            // Markup is stripped from the step text, so no angle bracket is left.
            Assert.DoesNotContain("<", step2);
            Assert.Contains("Inner Calm: Sit down comfortably.", Do("tap Back"));
            Do("tap Next");
            Assert.Contains("Please put your thumb on the highlighted areas to start.", Do("tap Next"));
        }

        [Fact]
        public void PaidThemeNotOwnedIsRefusedUnpaid()
        {
            StartHome();
            Do("tap Good Sleep");
            WaitFor("Error: The payment for 0002schlaf was not made.");
            string after = Do("tap Ok");
            Assert.StartsWith("== Good Sleep ==", after);
            // A refused payment stores neither key 4 nor the theme's config.
            Assert.Null(TableQuery.Get("4"));
            Assert.Null(TableQuery.Get("0002schlaf"));
            Assert.DoesNotContain("Please put your thumb", Do("wait 1"));
        }

        [Fact]
        public void PurchaseCallbackStartsTheWaitingPageOrShowsItsFailure()
        {
            StartHome();
            TableQuery.Save(new TableQuery { Id = "5", Value = "VITAL42" });
            Do("tap Good Sleep");
            WaitFor("Error: The payment for 0002schlaf was not made.");
            Do("tap Ok");
            // After the refusal a pending video start remains, and the callback below uses it up.
            Assert.NotNull(App.Nav_VideoStart);

            // What the store's platform code does once a purchase completes.
            Phone.Invoke(() =>
            {
                CrossInAppBilling.Current.OwnedProducts.Add("0002schlaf");
                App.InAppBuy_ThemeId = "0002schlaf";
                // With -1 the page loads the theme, the server gets one buy record carrying the
                // stored code, key 4 takes the theme id and the pending start is cleared. With 0
                // and a message, that message is shown as an error and no record is sent.
                App.InAppBoughtCallBack(-1, "");
            });
            WaitFor("Good Sleep: Sit down comfortably.");
            Assert.Contains("mode=7&coupon=VITAL42&theme=0002schlaf&account=", Phone.Server.BuyTracking.Single());
            Assert.Equal("0002schlaf", TableQuery.Get("4").Value);
            Eventually(() => App.Nav_VideoStart == null);

            Do("tap Back");
            Do("tap Courage");
            WaitFor("Error: The payment for 0003mut was not made.");
            Do("tap Ok");
            Phone.Invoke(() => App.InAppBoughtCallBack(0, "Abgebrochen"));
            Assert.Contains("== alert: Error ==\nAbgebrochen", WaitFor("Abgebrochen"));
            Assert.Contains("[Try again]", Do("tap OK"));
            Assert.Null(App.Nav_VideoStart);
            // Still only one buy record, so the failed callback sent nothing.
            Assert.Single(Phone.Server.BuyTracking);
        }

        [Fact]
        public void VideoRunsWhileThumbsRestAndStopsWhenLifted()
        {
            StartHome();
            Do("tap All Themes");
            OpenVideo("Inner Calm");
            Do("thumbs down");
            WaitFor("Your body will thank you");
            Assert.Equal(1, Tracking.Get().Single(t => t.Id == "0001ruhe").Count);
            Eventually(() => Vibrations() == 3);

            Do("menu");
            Do("tap All Themes");
            OpenVideo("Inner Calm");
            string paused;
            // Lifting the thumbs can come too early to pause on a frame, so the test retries up to
            // five times until the paused screen shows a frame from the theme folder.
            int pauses = 0;
            do
            {
                Do("thumbs down");
                paused = Do("thumbs up");
                pauses++;
            }
            while (!paused.Contains("{theme/0001ruhe/f_") && pauses < 5);
            Assert.Contains("{theme/0001ruhe/f_", paused);
            string frame = paused.Split('\n').First(l => l.StartsWith("{theme/"));
            Assert.True(File.Exists(Path.Combine(Files, frame.Trim('{', '}'))));
            Assert.Contains("[Back]", paused);
            // Three vibrations from the first run plus one for each retry.
            Eventually(() => Vibrations() == 3 + pauses);
            // While paused, the progress does not fall back to zero.
            Assert.DoesNotContain("progress 0 %", Do("wait 1"));

            Assert.StartsWith("== All Themes ==", Do("tap Back"));
        }

        [Fact]
        public void TenthViewShowsMoreInfoAndBackGoesHome()
        {
            StartHome();
            // Nine earlier views make this run the tenth, which ends on the more-information
            // message.
            for (int i = 0; i < 9; i++) Tracking.Viewed("0001ruhe");
            OpenVideo("Inner Calm");
            Do("thumbs down");
            WaitFor("You have this area several times called");
            Do("tap More information");
            Assert.Contains("open: http://app.vendor.example/api.aspx?mode=5&themeid=0001ruhe", Printed());
            Assert.StartsWith("== 5d SelroVan ==", Do("tap Back"));
        }

        [Fact]
        public void SixTapsOnTheFacebookTextToggleAutoplay()
        {
            StartHome();
            Do("tap Contact");
            // Five taps store nothing; the sixth sets key 7 to 1, and another six set it back to
            // 0.
            for (int i = 0; i < 5; i++) Do("tap Share your experiences");
            Assert.Null(TableQuery.Get("7"));
            Assert.Contains("Autoplay aktiviert", Do("tap Share your experiences"));
            Assert.Equal("1", TableQuery.Get("7").Value);
            Do("tap Ok");
            Do("back");

            OpenVideo("Inner Calm");
            // With autoplay on, the video reaches its end with no thumbs command.
            WaitFor("Your body will thank you");

            Do("tap Back");
            Do("tap Contact");
            for (int i = 0; i < 5; i++) Do("tap Share your experiences");
            Assert.Contains("Autoplay deaktiviert", Do("tap Share your experiences"));
            Assert.Equal("0", TableQuery.Get("7").Value);
        }

        [Fact]
        public void ThemeWhoseConfigFailsShowsTheErrorNotTheLastTheme()
        {
            // Owning the package lets the paid theme pass payment and reach the config load, which
            // then fails under the slowed server.
            CrossInAppBilling.Current.OwnedProducts.Add("0011paket");
            StartHome();
            Do("tap Inner Calm");
            WaitFor("Inner Calm: Sit down comfortably.");
            Do("tap Back");
            using var slow = SlowServer(3);

            // The page shows while the server takes its time, and then the failure.
            Assert.DoesNotContain("Sorry, there where problems", Do("tap Good Sleep"));
            Assert.StartsWith("== Good Sleep ==", Do("show"));
            string screen = WaitFor("Sorry, there where problems loading the data.");
            // The failure screen carries no text from the free theme loaded before, and no config
            // is stored.
            Assert.DoesNotContain("Sit down comfortably", screen);
            Assert.Null(TableQuery.Get("0002schlaf"));
        }
    }
}
