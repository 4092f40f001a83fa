using System.IO;
using Xunit;

namespace SelroVan.Tests
{
    public class StartTests : PhoneTest
    {
        [Fact]
        public void FirstStartSyncsAndShowsNewsAndThemes()
        {
            Phone.Start();
            // The vital-code question already shows while the sync is running, before it reaches
            // 100 %.
            Assert.Contains("Do you have a vital code?", Do("show"));
            WaitFor("100 %");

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
            // Key names are matched regardless of case and spaces. A CouponCodeMode of 0 is stored
            // as 2 under key 3.
            OldDatabase(Path.Combine(Phone.Device, "data/data/com.selrovan.app/app_webview/databases/file__0/1"), "couponcode", "VITAL42", " CouponCodeMode", "0");
            Phone.Start();
            Assert.Equal("VITAL42", TableQuery.Get("5").Value);
            Assert.Equal("2", TableQuery.Get("3").Value);
        }
    }
}
