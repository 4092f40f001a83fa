/*
 * Drives the app through text commands to check the package's ready-made lists and the user's own
 * lists. Each command's returned screen text is asserted. Adding a product id to the billing
 * plugin's owned set switches a purchase on partway through a test, since before that the buy path
 * ends in a payment error.
 */
using System.Linq;
using Plugin.InAppBilling;
using SelroVan.Themes;
using Xunit;

namespace SelroVan.Tests
{
    public class ListTests : PhoneTest
    {
        [Fact]
        public void HomePharmacyIsSoldAndPlaysItsListsOnceOwned()
        {
            StartHome();
            Do("tap Home Medicine");
            Do("tap Buy");
            WaitFor("Error: The payment for 0011paket was not made.");
            Do("tap Ok");

            // Owning the same package after the failed payment means the menu round trip rebuilds
            // the lists page without its Buy button.
            CrossInAppBilling.Current.OwnedProducts.Add("0011paket");
            Do("menu");
            string lists = Do("tap Home Medicine");
            Assert.DoesNotContain("[Buy]", lists);
            Assert.Contains("- Entspannung · Innere Ruhe, Guter Schlaf\n- Körper · Starker Rücken, Freier Kopf, Mut", lists);

            Do("tap Entspannung");
            WaitFor("Please put your thumb");
            Do("thumbs down");
            // Tracking is written asynchronously, so the test polls for the sleep theme first; a
            // count of two then means both topics of the list were tracked.
            Eventually(() => Tracking.Get().Any(t => t.Id == "0002schlaf"));
            WaitFor("Your body will thank you");
            Assert.Equal(2, Tracking.Get().Count);
        }

        [Fact]
        public void OwnListsAreMadeFromOwnedThemesPlayedAndDeleted()
        {
            StartHome();
            Do("tap My Home Medicine");
            string offered = Do("tap New list");
            Assert.Contains("- Inner Calm  (switch off)", offered);
            Assert.DoesNotContain("Good Sleep", offered);

            // The package is made owned and restored through settings before the editor is
            // reopened, so the editor now offers its paid topics.
            CrossInAppBilling.Current.OwnedProducts.Add("0011paket");
            Do("menu");
            Do("tap Settings");
            Do("tap Restore purchases");
            Do("menu");
            Do("tap My Home Medicine");
            Do("tap New list");
            Assert.Contains("Please enter a title!", Do("tap Save"));
            Do("tap Ok");
            Do("type Evening");
            Assert.Contains("Please choose a topic\n[Ok]", Do("tap Save"));
            Do("tap Ok");
            foreach (string theme in new[] { "Inner Calm", "Good Sleep", "Courage", "Strong Spine", "Clear Head" }) Do("switch " + theme);
            // After five topics are on, the sixth switch is refused with an alert and Joy of Life
            // stays off.
            string sixth = Do("switch Joy of Life");
            Assert.Contains("Only 5 topics can be selected!", sixth);
            Assert.Contains("- Joy of Life  (switch off)", sixth);
            Do("tap Ok");

            string saved = Do("tap Save");
            Assert.Contains("- Evening · Innere Ruhe, Guter Schlaf, Mut, Starker Rücken, Freier Kopf", saved);
            Do("tap Evening");
            Assert.StartsWith("== Inner Calm ==", WaitFor("Please put your thumb"));
            Do("back");

            // Deleting asks first: Nein keeps the list and Ja removes it.
            Do("long Evening");
            Do("tap Löschen");
            Assert.Contains("- Evening", Do("tap Nein"));
            Do("long Evening");
            Do("tap Löschen");
            Assert.DoesNotContain("- Evening", Do("tap Ja"));

            // A list stored without topics is shown, and tapping it leaves the page as it is.
            Code.Playlist.Playlist.Save(new Code.Playlist.Playlist { Title = "Empty" });
            Do("menu");
            Do("tap My Home Medicine");
            Assert.StartsWith("== My Home Medicine ==", Do("tap Empty"));
            Assert.DoesNotContain("exception:", Printed());
        }
    }
}
