/*
 * Calls the app's config, purchase, tracking, culture and migration code directly, without the
 * phone, against a temporary HOME that holds a stored config of four themes. HOME, the culture and
 * the working directory are shared by the whole process, so the assembly turns off parallel tests.
 * xUnit builds a new instance for each test, so each test gets its own folder.
 */
using System;
using System.IO;
using SelroVan.Themes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroVan.Tests
{
    /// <summary>
    /// The rules that the jobs rest on, through the app's own code, with HOME at a fresh folder.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Only free1 is free; buying 0011paket also makes paid1 count as bought.
        /// </summary>
        const string ConfigJson = @"{""Items"":[
            {""Id"":""free1"",""Title_De"":""Frei"",""Title_En"":""Free"",""Free"":""1""},
            {""Id"":""paid1"",""Title_De"":""Bezahlt"",""Title_En"":""Paid"",""Free"":""0""},
            {""Id"":""paid2"",""Title_De"":""Zwei"",""Title_En"":""Two"",""Free"":""0""},
            {""Id"":""0011paket"",""Title_De"":""Paket"",""Title_En"":""Package"",""Free"":""0""}]}";

        readonly string Home = Path.Combine(Path.GetTempPath(), "selrovan-" + Guid.NewGuid().ToString("N"));

        public RulesTests()
        {
            // Documents is created under the new HOME before the tables are set up, and the config
            // is then stored under key 1, where Config.Get reads it.
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", Home);
            Db.InitTables();
            TableQuery.Save(new TableQuery { Id = "1", Value = ConfigJson });
        }

        /// <summary>
        /// Find returns null for an unknown id, so a mistyped id makes the test fail with a null
        /// reference.
        /// </summary>
        static Item Theme(Config config, string id) => config.Items.Find(t => t.Id == id);

        [Fact]
        public void ConfigTitleFollowsTheCulture()
        {
            TranslationManager.SetCulture("de-DE");
            Assert.Equal("Bezahlt", Theme(Config.Get(), "paid1").Title);
            TranslationManager.SetCulture("en-GB");
            Assert.Equal("Paid", Theme(Config.Get(), "paid1").Title);
        }

        [Fact]
        public void ConfigBoughtFromFreePackageAndStoredPurchase()
        {
            // Without the true argument, not even the free theme is marked bought.
            Assert.False(Theme(Config.Get(), "free1").Bought);

            var config = Config.Get(true);
            Assert.True(Theme(config, "free1").Bought);
            Assert.False(Theme(config, "paid1").Bought);

            // Key 4 holds the ids of bought themes, joined by '|'.
            TableQuery.Save(new TableQuery { Id = "4", Value = "paid2" });
            config = Config.Get(true);
            Assert.True(Theme(config, "paid2").Bought);
            Assert.False(Theme(config, "paid1").Bought);

            TableQuery.Save(new TableQuery { Id = "4", Value = "paid2|0011paket" });
            Assert.True(Theme(Config.Get(true), "paid1").Bought);
        }

        [Fact]
        public void ConfigLoadedFromCachedThemeAndSeenFromTracking()
        {
            // A row keyed by a theme's id is what marks that theme loaded; here an empty JSON
            // object is enough.
            TableQuery.Save(new TableQuery { Id = "paid1", Value = "{}" });
            // paid2 still counts as seen even though the id is given in upper case, so the test
            // expects the match to ignore case.
            Tracking.Viewed("PAID2");

            var config = Config.Get(false, true, true);
            Assert.True(Theme(config, "paid1").Loaded);
            Assert.False(Theme(config, "paid2").Loaded);
            Assert.True(Theme(config, "paid2").Seen);
            Assert.False(Theme(config, "paid1").Seen);
        }

        [Fact]
        public void CultureFromStoredKeyWithEnglishFallback()
        {
            TableQuery.Save(new TableQuery { Id = "6", Value = "fr-FR" });
            TranslationManager.SetCulture("AUTO");
            Assert.Equal("fr-FR", TranslationManager.GetCulture());
            Assert.Equal("Précédent", TranslationManager.Get("Back"));
            Assert.Null(TranslationManager.Get("NoSuchKey"));

            // Under ru-RU, Back is returned in English, the fallback language.
            TranslationManager.SetCulture("ru-RU");
            Assert.Equal("Back", TranslationManager.Get("Back"));
        }

        [Fact]
        public void MigrationTakesSuperAppModeFromAStoredOne()
        {
            // The old database path below is relative, so it is created under Home.
            Environment.CurrentDirectory = Home;
            // The first key keeps its trailing space, and couponcodemode set to 1 is what the test
            // expects to turn the migrated code into a super-app code.
            PhoneTest.OldDatabase("data/data/com.selrovan.app/app_database/file__0/0000000000000001.db", "CouponCode ", "SUPER1", "couponcodemode", "1");
            Code.Migrate.Migrate.Start();
            Assert.Equal("SUPER1", TableQuery.Get("5").Value);
            Assert.True(Code.VitalCode.VitalCode.IsSuperApp());
        }
    }
}
