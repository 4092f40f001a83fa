/*
 * Drives the whole app through phone commands and checks the screen text each command returns:
 * news, side menu, help, language choice, explanation videos, contact links, the migration tool
 * and rotation. Each test begins with StartHome, which waits for the first sync to reach 100 % and
 * for the home screen, so screens are read only after loading has finished.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SelroVan.Tests
{
    public class NavigationTests : PhoneTest
    {
        [Fact]
        public void NewsButtonOpensTheNews()
        {
            StartHome();
            string news = Do("tap New theme: Courage");
            Assert.Contains("New theme: Courage\nDare something new with the theme Courage.", news);
        }

        [Fact]
        public void SideMenuShowsTenEntriesAndClosesOnTap()
        {
            StartHome();
            // The text after the menu header is the menu itself; if the header is missing, the
            // index fails and so does the test.
            string menu = Do("menu").Split("== menu ==\n")[1];
            Assert.StartsWith("This app library can change", menu);
            // An entry is any line that starts with a dash and a space, so this counts exactly ten
            // of them.
            Assert.Equal(10, menu.Split('\n').Count(l => l.StartsWith("- ")));

            string contact = Do("tap Contact");
            Assert.StartsWith("== ", contact);
            Assert.Contains("[Facebook]", contact);
            // Tapping an entry swaps the menu for that entry's own screen, so the menu header must
            // be gone.
            Assert.DoesNotContain("== menu ==", contact);
        }

        [Fact]
        public void HelpShowsItsText()
        {
            StartHome();
            string help = Do("tap Help");
            Assert.StartsWith("== Help ==", help);
            Assert.Contains("Usage: push both thumbs easily about 6 minutes", help);
        }

        [Fact]
        public void ChosenLanguageShowsAndStaysAfterRestart()
        {
            StartHome();
            Do("tap Language");
            string home = Do("tap français");
            Assert.Contains("[Tous les thèmes]  [Pharmacie domestique]", home);
            Assert.Contains("Calme intérieur", home);
            Assert.Contains("- Tous les thèmes", Do("menu"));
            // The choice is kept in the table under key 6, the same key RulesTests reads the
            // culture from, which is how it outlasts the restart below.
            Assert.Equal("fr-FR", TableQuery.Get("6").Value);

            Restart();
            Assert.Contains("[Tous les thèmes]", WaitFor("== 5d SelroVan =="));
        }

        [Fact]
        public void ExplanationVideosPlayTheChosenLanguage()
        {
            StartHome();
            string list = Do("tap Video / Hint");
            Assert.Contains("Usage: push both thumbs", list);
            Assert.Contains("- Deutsch\n- English", list);
            // Tapping a language prints the path of the video it plays.
            Assert.Contains("/videos/de.mp4'", Do("tap Deutsch"));
        }

        [Fact]
        public void ContactButtonsOpenTheirAddresses()
        {
            StartHome();
            Do("tap Contact");
            Do("tap Facebook");
            Do("tap Homepage");
            Do("tap E-Mail");
            // Because the three lines are checked as one joined string, the opens must have been
            // logged one right after another, in tap order.
            Assert.Contains("open: http://app.sample-vendor.example/api.aspx?mode=8\nopen: http://www.sample-vendor.example/\nopen: mailto:office@sample-vendor.example", Printed());
        }

        [Fact]
        public void MigrateToolListsTheOldDatabase()
        {
            // The old database goes into the webview folder inside the device folder, which is
            // where the Migrate tool finds it.
            OldDatabase(Path.Combine(Phone.Device, "data/data/com.selrovan.app/app_webview/databases/file__0/1"), "couponcode", "VITAL42");
            StartHome();
            string tool = Do("tap Migrate");
            Assert.Contains("1 NOT\nFileDB created!  | Key: couponcode; Value: VITAL42\n3 FOUND", tool);
        }

        [Fact]
        public void RotatedHomeStacksTheHeaderAndShowsTwoTilesARow()
        {
            StartHome();
            string landscape = Do("rotate");
            Assert.Contains("[All Themes]\n[Home Medicine]\n", landscape);
            Assert.Contains("Inner Calm  {ov/0002schlaf.jpg}  {icon_arrow.png}  Good Sleep\n", landscape);
            // A second rotate brings back the portrait layout, with the two header buttons side by
            // side again.
            Assert.Contains("[All Themes]  [Home Medicine]\n", Do("rotate"));
        }
    }
}
