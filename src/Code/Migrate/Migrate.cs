/*
 * Copies a coupon from a legacy local database into the TableQuery store, if that database exists
 * at one of two fixed file locations. It reads every key/value row of the Content table, picks out
 * the coupon code and its mode, and saves them only when a code was found. Any failure while
 * opening or reading is swallowed, and the app's settings stay as they were.
 */
using SelroVan.Code.Themes;
using SelroVan.Themes;
using System;
using System.Collections.Generic;

namespace SelroVan.Code.Migrate
{
    public class Func
    {
    }

    public class Migrate
    {
        public static void Start()
        {
            string FilePath = "";

            if (System.IO.File.Exists("./data/data/com.selrovan.app/app_database/file__0/0000000000000001.db"))
            {
                FilePath = "./data/data/com.selrovan.app/app_database/file__0/0000000000000001.db";
            }
            // Checked after the first location, so when both files exist the second one is used.
            if (System.IO.File.Exists("./data/data/com.selrovan.app/app_webview/databases/file__0/1"))
            {
                FilePath = "./data/data/com.selrovan.app/app_webview/databases/file__0/1";
            }

            // A row with a null key throws during the loop and is caught below, so nothing is
            // saved in that case.
            if (!string.IsNullOrEmpty(FilePath))
            {
                try
                {
                    List<KV> records;
                    // Opened directly, outside Db.GetConn, and closed right after the read, also when
                    // the read fails.
                    using (SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(FilePath, true))
                    {
                        lock (conn)
                        {
                            // sqlite-net maps the key and value columns onto KV by property name.
                            records = conn.Query<KV>("SELECT * FROM Content");
                        }
                    }

                    if (records != null)
                    {
                        string CouponCode = "";
                        // The mode starts at "2" and becomes "1" only when a couponcodemode row
                        // holds exactly "1". Keys match ignoring case and surrounding spaces, and
                        // with several couponcode rows the last one wins.
                        string CouponMode = "2";
                        foreach (KV record in records)
                        {
                            if (record.key.Trim().ToLower() == "couponcode")
                            {
                                CouponCode = record.value;
                            }
                            if (record.key.Trim().ToLower() == "couponcodemode" && record.value == "1")
                            {
                                CouponMode = "1";
                            }
                        }

                        //gutschein übernehmen
                        if (CouponCode != "")
                        {
                            // The mode goes to entry "3" and the code to entry "5"; VitalCode
                            // reads "3" as its mode, where 1 means super app and 2 means active,
                            // and reads "5" as the promo code.
                            TableQuery.Save(new TableQuery { Id = "3", Value = CouponMode });
                            TableQuery.Save(new TableQuery { Id = "5", Value = CouponCode });
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Row shape for the legacy Content table, with the column names used as they stand.
    /// </summary>
    public class KV
    {
        public string key { get; set; }
        public string value { get; set; }
    }

}
