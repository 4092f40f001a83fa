/*
 * Item is a theme record stored with sqlite-net, holding localized titles and texts, prices and
 * status flags. GetConfig returns a theme's ItemConfig. It uses the JSON cached in the TableQuery
 * store under the theme id, or else Sync fetches it from the server. When the fetched text parses,
 * DownloadSync saves every image into a folder for the theme and caches the JSON once all
 * downloads have reported back. Progress is published through App.SyncThemeFinished: 2 and 10
 * during the fetch, 15 to 100 while downloading, then 100. The parsed config passes between these
 * methods through the static ItemCnfg field.
 */
using SelroVan.Code.Themes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelroVan.Themes
{
    public class Item
    {
        [SQLite.PrimaryKey]
        public string Id { get; set; }
        public string Title { get; set; }
        public string Title_De { get; set; }
        public string Text_De { get; set; }
        public string Title_En { get; set; }
        public string Text_En { get; set; }
        public string Title_Th { get; set; }
        public string Text_Th { get; set; }
        public string Title_Ar { get; set; }
        public string Text_Ar { get; set; }
        public string Title_Zh { get; set; }
        public string Text_Zh { get; set; }
        public string Title_Fr { get; set; }
        public string Title_El { get; set; }
        public string Text_El { get; set; }
        public string Text_Fr { get; set; }
        public string Title_Es { get; set; }
        public string Text_Es { get; set; }
        public string Title_It { get; set; }
        public string Text_It { get; set; }
        public string Title_Bg { get; set; }
        public string Text_Bg { get; set; }
        public string Title_Fa { get; set; }
        public string Text_Fa { get; set; }
        public string Price { get; set; }
        public string Group { get; set; }
        public string Free { get; set; }
        public string id2 { get; set; }

        public string Price2 { get; set; }
        public string Price3 { get; set; }

        public bool Bought { get; set; }

        public bool Seen { get; set; }

        public bool Loaded { get; set; }


        /// <summary>
        /// Reset to null at the start of each GetConfig call, set by GetConfig or Sync, read by
        /// DownloadSync and returned by GetConfig.
        /// </summary>
        private static ItemConfig ItemCnfg;
        /// <summary>
        /// The row DownloadSync writes after all images have reported back. GetConfig reads through
        /// a local variable of the same name instead.
        /// </summary>
        private static TableQuery Kv;
        /// <summary>
        /// Returns the cached config for a theme, or syncs it from the server when no cached value
        /// exists. The shared field is cleared first, so a failed load returns null.
        /// </summary>
        public static async Task<ItemConfig> GetConfig(string _Id)
        {
            ItemCnfg = null;
            TableQuery Kv = TableQuery.Get(_Id);
            if (Kv == null || string.IsNullOrWhiteSpace(Kv.Value))
            {
                await Sync(_Id);
            }
            else
            {
                try
                {
                    // If parsing fails, the cached row is deleted and null is returned, so the
                    // next call finds no row and fetches again.
                    ItemCnfg = Common.ToObject<ItemConfig>(Kv.Value);
                }
                catch
                {
                    //wenn fehler löschen
                    TableQuery.Delete(_Id);
                }

                // The cached path jumps straight to 100, while the Sync path passes through 2, 10
                // and then 15 to 100.
                App.SyncThemeFinished = 100;
            }

            return ItemCnfg;
        }

        /// <summary>
        /// Always returns 1. If the server text does not parse, nothing is downloaded or cached,
        /// progress stays at 10 and GetConfig returns null.
        /// </summary>
        private static async Task<int> Sync(string _Id)
        {
            App.SyncThemeFinished = 2;
            //sync with server
            string konfig_data = await Task.Run(() => Http.GetFromServer(Http.Functions.getThemeConfig, string.Format("&themeid={0}", _Id)));

            // Set once the server has answered, whatever the answer holds.
            App.SyncThemeFinished = 10;

            try
            {
                // Any parse exception leaves ItemCnfg null, which skips the download below.
                ItemCnfg = Common.ToObject<ItemConfig>(konfig_data);
            }
            catch
            {

            }

            //wenn vorhanden downloaden
            if (ItemCnfg != null)
            {
                // The raw server text, not a re-serialised object, is what ends up cached.
                await DownloadSync(_Id, konfig_data);
            }

            return 1;
        }

        private static async Task<int> DownloadSync(string _Id, string data)
        {
            Kv = new TableQuery();
            Kv.Id = _Id;
            Kv.Value = data;

            // Images go to the documents folder under theme/ and the theme id in lower case; for
            // example, id "AB1" uses theme/ab1/.
            string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments).TrimEnd('/') + "/theme/";
            if (!System.IO.Directory.Exists(documentsPath))
            {
                System.IO.Directory.CreateDirectory(documentsPath);
            }
            documentsPath = documentsPath + _Id.ToLower() + "/";
            if (!System.IO.Directory.Exists(documentsPath))
            {
                System.IO.Directory.CreateDirectory(documentsPath);
            }

            // An empty .nomedia file is the Android convention that stops media scanners from
            // indexing the folder's images.
            string filename_nomedia = System.IO.Path.Combine(documentsPath, ".nomedia");
            if (!System.IO.File.Exists(filename_nomedia))
            {
                System.IO.File.WriteAllText(filename_nomedia, "");
            }

            //anzahl alle bilder
            int TotalFiles = 0;
            int FilesDownloadedIndex = 0;
            List<int> DoneVideoIds = new List<int>();
            // The first pass counts images once per video id. Entries ["1","5"], ["2","3"] and
            // ["1","5"] give TotalFiles 8 because the repeated id 1 is skipped. Non-numeric ids
            // are skipped, and a non-numeric count adds 0.
            foreach (List<string> img in ItemCnfg.Videos)
            {
                if (Int32.TryParse(img[0], out Int32 VideoID) && !DoneVideoIds.Contains(VideoID))
                {
                    int ImgCount = 0;
                    Int32.TryParse(img[1], out ImgCount);
                    TotalFiles += ImgCount;

                    DoneVideoIds.Add(VideoID);
                }
            }
            // Cleared so the second pass skips repeated ids the same way, which keeps the number
            // of downloads started equal to TotalFiles.
            DoneVideoIds.Clear();

            //load full
            foreach (List<string> img in ItemCnfg.Videos)
            {
                if (Int32.TryParse(img[0], out Int32 VideoID) && !DoneVideoIds.Contains(VideoID))
                {
                    int ImgCount = 0;
                    Int32.TryParse(img[1], out ImgCount);

                    for (int i = 0; i < ImgCount; i++)
                    {
                        // Example: video 3, frame 0 is saved as f_3_0.jpg.
                        string Filename = string.Format("f_{0}_{1}.jpg", VideoID, i);

                        //nun download
                        var webClient = new System.Net.WebClient();
                        // Every completion is counted, failed ones too, so the wait loop below
                        // still ends when downloads fail; a failed image is simply not written.
                        webClient.DownloadDataCompleted += (s, e) =>
                        {
                            if (e.Error == null)
                            {
                                var bytes = e.Result;
                                System.IO.File.WriteAllBytes(System.IO.Path.Combine(documentsPath, Filename), bytes);
                            }

                            //% ausrechnen
                            FilesDownloadedIndex++;
                            // Maps progress onto 15 to 100. After 4 of 8 files percent is 50, then
                            // 15 + 50 × 0.85 = 57.5, which is truncated to 57.
                            double percent = ((double)FilesDownloadedIndex / TotalFiles) * 100;
                            percent = (int)(15 + (percent * 0.85));
                            App.SyncThemeFinished = (int)percent;
                        };
                        // Each image is requested from Http.ServerAddress with the theme id, video
                        // id and frame index as query values.
                        Uri DownloadURL = new Uri(string.Format("{0}?mode=11&themeid={1}&no={2}&n={3}", Http.ServerAddress, _Id, VideoID, i));
                        webClient.DownloadDataAsync(DownloadURL);
                        webClient.Dispose();
                    }

                    DoneVideoIds.Add(VideoID);
                }
            }

            // Polls every 500 ms until the completion count reaches TotalFiles; with TotalFiles 0
            // it finishes after the first delay. The config is cached only at that point, so an
            // interrupted sync leaves no row and the next GetConfig fetches again.
            bool Running = true;
            while (Running)
            {
                await Task.Delay(500);

                if (FilesDownloadedIndex >= TotalFiles)
                {
                    using (SQLite.SQLiteConnection conn = Db.GetConn())
                    {
                        lock (conn)
                        {
                            // InsertOrReplace overwrites any older config row for this theme id.
                            conn.InsertOrReplace(Kv);
                        }
                    }
                    Running = false;

                    App.SyncThemeFinished = 100;
                }

            }

            //fertig

            return 1;

        }
        
    }
}
