/*
 * Fetches the app configuration from the server on a background thread and downloads one JPEG per
 * configured item into a Personal "ov" folder. It also stores the raw config JSON in the local
 * table. Progress goes to App.SyncFinished as a percentage: 1 at the start, 8 after the config
 * request, 15 to 100 as images arrive, and 100 when start ends, even if the sync threw. Download
 * callbacks can run concurrently, so the shared loaded counter is incremented atomically.
 */
using System;
using System.Collections.Generic;
using SelroVan.Themes;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SelroVan
{
    public class Sync
    {
        /// <summary>
        /// Always returns 1. Any exception from syncConfig is swallowed so that progress still
        /// reaches 100.
        /// </summary>
        public async Task<int> start()
        {
            await Task.Run(() =>
            {
                App.SyncFinished = 1;

                try
                {
                    syncConfig();
                }
                catch (System.Exception ex)
                {

                }

                App.SyncFinished = 100;
            });
            return 1;
        }

        private void syncConfig()
        {
            var content = Http.GetFromServer(Http.Functions.getConfig, "", "");
            App.SyncFinished = 8;

            // A null or empty response skips the whole sync, and progress stays at 8 until start
            // sets it to 100.
            if (!string.IsNullOrEmpty(content))
            {
                Config cnfg = null;
                try
                {
                    cnfg = Common.ToObject<Config>(content);
                }
                catch
                {
                    // A parse failure gets one retry after a one-second pause. If that also fails,
                    // cnfg stays null and nothing is downloaded or saved.
                    try
                    {
                        System.Threading.Thread.Sleep(1000);
                        content = Http.GetFromServer(Http.Functions.getConfig, "", "");
                        cnfg = Common.ToObject<Config>(content);
                    }
                    catch
                    {

                    }
                }

                if (cnfg != null)
                {
                    var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal).TrimEnd('/') + "/ov/";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    // The empty .nomedia file tells Android media scanners not to index the images
                    // in this folder.
                    string noMediaFileFullPath = Path.Combine(path, ".nomedia");
                    if (!File.Exists(noMediaFileFullPath))
                    {
                        File.WriteAllText(noMediaFileFullPath, "");
                    }

                    string fullBasePath = Path.GetFullPath(path);
                    var downloads = new List<Task>();
                    int ImgsLoaded = 0;
                    // The total includes items with an empty Id or a rejected path, and those
                    // items never increment ImgsLoaded.
                    int ImgsTotalcount = cnfg.Items.Count;
                    foreach (var item in cnfg.Items)
                    {
                        if (!string.IsNullOrEmpty(item.Id))
                        {
                            var localFile = string.Format("{0}.jpg", item.Id.ToLower());
                            var localPath = Path.Combine(path, localFile);

                            // Skips any Id whose file name would resolve outside the ov folder,
                            // for example one containing "..".
                            if (!Path.GetFullPath(localPath).StartsWith(fullBasePath, StringComparison.Ordinal))
                            {
                                continue;
                            }

                            // Images already on disk count as loaded without being fetched again.
                            if (File.Exists(localPath))
                            {
                                System.Threading.Interlocked.Increment(ref ImgsLoaded);
                                if(ImgsLoaded >= ImgsTotalcount)
                                {
                                    App.SyncFinished = 100;
                                }
                                continue;
                            }

                            WebClient client = new WebClient();
                            client.DownloadDataCompleted += (s, e) =>
                            {
                                // The counter also advances on a failed download, so failures
                                // still count toward completion.
                                System.Threading.Interlocked.Increment(ref ImgsLoaded);
                                if (e.Error == null)
                                {
                                    byte[] dBytes = e.Result;
                                    File.WriteAllBytes(localPath, dBytes);


                                    // For example, 3 of 4 loaded gives 75%, which maps to 15 + 75
                                    // × 0.85 = 78.75 and is truncated to 78.
                                    var percent = (((double)ImgsLoaded / ImgsTotalcount) * 100.0);
                                    percent = (int)(15.0 + (percent * .85));
                                    App.SyncFinished = (int)percent;
                                }
                                else
                                {
                                    var ex = e.Error;
                                }

                                if (ImgsLoaded >= ImgsTotalcount)
                                {
                                    App.SyncFinished = 100;
                                }
                            };

                            // The mode is sent as the enum's integer value, and themeid is the
                            // item Id unchanged.
                            var url = new System.Uri(string.Format("{0}?mode={1}&themeid={2}", Http.ServerAddress, (int)Http.Functions.getThemeImg, item.Id));
                            downloads.Add(client.DownloadDataTaskAsync(url));
                            client.Dispose();
                        }
                    }

                    // The raw JSON is stored under Id "1" as soon as the image loop has started
                    // the downloads; the sync then waits for them to finish.
                    try
                    {
                        var TQ = new TableQuery()
                        {
                            Id = "1",
                            Value = content
                        };
                        // Save failures are ignored, so the downloads are still awaited.
                        TableQuery.Save(TQ);
                    }
                    catch (System.Exception ex)
                    {

                    }

                    // Blocks the background thread until every started download ends. If any
                    // download faulted, WaitAll throws an AggregateException, and start swallows
                    // it.
                    Task.WaitAll(downloads.ToArray());
                }
            }
        }
    }
}
