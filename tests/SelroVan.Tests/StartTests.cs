/*
 * Checks the very first start: the sync with its cover downloads and the question it leaves on
 * screen, the home page's themes and banners, and carrying a code over from the old app's web
 * storage database.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace SelroVan.Tests
{
    public class StartTests : PhoneTest
    {
        [Fact]
        public void FirstStartSyncsAndShowsNewsAndThemes()
        {
            Phone.Start();
            // The sync reaches 100 only once every cover is on disk, and stays there.
            Assert.True(SpinWait.SpinUntil(() => App.SyncFinished == 100, 15000));
            // Seven cover files are on disk, while home shows six theme covers.
            Assert.Equal(7, Directory.GetFiles(Path.Combine(Files, "ov"), "*.jpg").Length);
            Assert.Contains("Do you have a vital code?", Do("show"));
            WaitFor("100 %");
            Assert.Equal(100, App.SyncFinished);

            string home = Do("back");
            Assert.StartsWith("== 5d SelroVan ==", home);
            Assert.Contains("[New theme: Courage]", home);
            Assert.Contains("[Offline use]", home);
            foreach (string id in new[] { "0001ruhe", "0002schlaf", "0003mut", "0004ruecken", "0005kopf", "0006freude" })
            {
                Assert.Contains("{ov/" + id + ".jpg}", home);
                Assert.True(File.Exists(Path.Combine(Files, "ov", id + ".jpg")), id);
            }
            Assert.DoesNotContain("Complete Package", home);
        }

        [Fact]
        public void StartCarriesTheOldAppsVitalCodeOver()
        {
            // The old database is laid out where the old app kept it; starting copies its code
            // into key 5 and sets key 3 to 2.
            OldDatabase(Path.Combine(Phone.Device, "data/data/com.selrovan.app/app_webview/databases/file__0/1"), "couponcode", "VITAL42", " CouponCodeMode", "0");
            Phone.Start();
            Assert.Equal("VITAL42", TableQuery.Get("5").Value);
            Assert.Equal("2", TableQuery.Get("3").Value);
        }
    }
}
