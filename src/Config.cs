/*
 * Holds the app's content catalogue, deserialized from the JSON stored in the KeyValue table, and
 * enriches it on request. Get first sets each item's Title from the column for the device's short
 * culture. It can then mark items bought, already downloaded, or seen, using the purchase row,
 * per-item rows and tracking records. GetTheme looks up one item in a freshly loaded catalogue.
 * Groups, Lists and Infovideo are plain shapes for the JSON's other arrays, with one property per
 * supported language.
 */
using SelroVan.Code.Playlist;
using SelroVan.Code.Screen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroVan
{
    public class Config
    {
        public string Version { get; set; }

        public List<Groups> Groups { get; set; }

        public List<Themes.Item> Items { get; set; }

        public List<Lists> Lists { get; set; }

        public List<Infovideo> Infovideo { get; set; }

        /// <summary>
        /// Every exception is swallowed: a missing row or bad JSON returns null. A failure after
        /// deserialization, such as a null Items list, returns the config with the later steps
        /// skipped. Each flag's block has its own catch, so one failing does not stop the others.
        /// </summary>
        public static Config Get(bool WithBoughts = false, bool WithSeen = false, bool WithLoaded = false)
        {
            Config Cnfg = null;
            try
            {
                TableQuery Kv = TableQuery.Get("1");
                if (Kv != null && !string.IsNullOrEmpty(Kv.Value))
                {
                    Cnfg = Common.ToObject<Config>(Kv.Value);

                    var sCulture = TranslationManager.GetCultureShort();

                    foreach (var item in Cnfg.Items)
                    {
                        // Cultures not listed keep the Title value from the JSON.
                        switch (sCulture)
                        {
                            case "de":
                                item.Title = item.Title_De;
                                break;
                            case "en":
                                item.Title = item.Title_En;
                                break;
                            case "fr":
                                item.Title = item.Title_Fr;
                                break;
                            case "es":
                                item.Title = item.Title_Es;
                                break;
                            case "it":
                                item.Title = item.Title_It;
                                break;
                            case "th":
                                item.Title = item.Title_Th;
                                break;
                            case "fa":
                                item.Title = item.Title_Fa;
                                break;
                            case "zh":
                                item.Title = item.Title_Zh;
                                break;
                            case "ar":
                                item.Title = item.Title_Ar;
                                break;
                            case "bg":
                                item.Title = item.Title_Bg;
                                break;
                            case "el":
                                item.Title = item.Title_El;
                                break;
                        }
                    }
                    if (WithBoughts)
                    {
                        try
                        {
                            TableQuery Karts = TableQuery.Get("4");
                            bool paketexists = false;
                            bool superapp = Code.VitalCode.VitalCode.IsSuperApp();
                            try
                            {
                                // Reads the Bought flags as deserialized, before the loop below
                                // sets any. A bought package item found here therefore marks every
                                // item bought.
                                paketexists = Cnfg.Items.FindAll(t => t.Id.ToLower().Contains("0011paket") && t.Bought).Count > 0;
                            }
                            catch { }
                            foreach (Themes.Item item in Cnfg.Items)
                            {
                                // The non-short-circuit | joins the first three tests, but the
                                // result equals an OR of all four: package owned, item free, super
                                // app, or id in the purchase row.
                                if (((paketexists || item.Free == "1") | superapp || Common.HasBought(item, Karts)))
                                {
                                    item.Bought = true;
                                }
                            }
                        }
                        catch { }
                    }
                    if (WithLoaded)
                    {
                        try
                        {
                            foreach (Themes.Item item in Cnfg.Items)
                            {
                                // An item counts as loaded when a KeyValue row exists under its
                                // own Id; this opens one database connection per item.
                                if (TableQuery.Get(item.Id) != null)
                                {
                                    item.Loaded = true;
                                }
                            }
                        }
                        catch { }
                    }
                    if (WithSeen)
                    {
                        try
                        {
                            var seen = Themes.Tracking.Get();
                            foreach (Themes.Item item in Cnfg.Items)
                            {
                                // Ids are compared case-insensitively with the tracking records.
                                if (seen.FindAll(t => t.Id.ToLower() == item.Id.ToLower()).Count > 0)
                                {
                                    item.Seen = true;
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
            return Cnfg;
        }
        /// <summary>
        /// Loads the catalogue without flags, so Bought, Loaded and Seen keep their JSON values.
        /// Returns null when no id matches. A stored catalogue must exist, because Get's result is
        /// dereferenced directly.
        /// </summary>
        public static Themes.Item GetTheme(string ThemeId)
        {
            return Get().Items.Find(t => t.Id.ToLower() == ThemeId.ToLower());
        }
    }
    /// <summary>
    /// Group names per language keyed by Id; Config.Get does not localize these.
    /// </summary>
    public class Groups
    {
        public string Id { get; set; }

        public string Group_De { get; set; }
        public string Group_En { get; set; }
        public string Group_Th { get; set; }
        public string Group_Ar { get; set; }
        public string Group_Zh { get; set; }
        public string Group_Fr { get; set; }
        public string Group_Es { get; set; }
        public string Group_It { get; set; }
        public string Group_Bg { get; set; }
        public string Group_Fa { get; set; }
        public string Group_El { get; set; }
    }
    public class Lists
    {
        public string Id { get; set; }

        public string Title_De { get; set; }
        public string Title_En { get; set; }
        public string Title_Th { get; set; }
        public string Title_Ar { get; set; }
        public string Title_Zh { get; set; }
        public string Title_It { get; set; }
        public string Title_Fr { get; set; }
        public string Title_Es { get; set; }
        public string Title_Bg { get; set; }
        public string Title_Fa { get; set; }
        public string Title_El { get; set; }

        public string Ids { get; set; }
        public string ThemesTitles { get; set; }
    }
    public class Infovideo
    {
        public string Title { get; set; }
        public string Lng { get; set; }
    }
}
