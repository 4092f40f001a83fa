/*
 * Looks for an existing SQLite database at two fixed paths in the app's data folder and shows what
 * it finds in the page's labels. T1 and T3 report which path exists, and T5 lists the folders and
 * files there. T2 shows every key/value row of the database's Content table, or the error text if
 * reading fails. All the work runs once from the constructor, after InitializeComponent has
 * created the labels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SelroVan.Code;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using SQLite;

namespace SelroVan.Views.Tools
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Migrate : ContentPage
    {
        public Migrate()
        {
            InitializeComponent();

            this.Start();
        }

        public void Start()
        {
            string pathDb = "";

            //Android App.db
            if (File.Exists("./data/data/com.selrovan.app/app_database/file__0/0000000000000001.db"))
            {
                pathDb = "./data/data/com.selrovan.app/app_database/file__0/0000000000000001.db";
                this.T1.Text = "1 FOUND";
            }
            else
            {
                this.T1.Text = "1 NOT";
            }

            //Android WebView App.db
            if (File.Exists("./data/data/com.selrovan.app/app_webview/databases/file__0/1"))
            {
                // Checked after the first path, so when both files exist this one is the database
                // that gets read.
                pathDb = "./data/data/com.selrovan.app/app_webview/databases/file__0/1";
                this.T3.Text = "3 FOUND";
            }
            else
            {
                this.T3.Text = "3 NOT";
            }

            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Lists every directory under the app data folder and the files directly in each one,
            // for display only; none when that folder is missing.
            IEnumerable<string> dirs = Directory.Exists("./data/data/com.selrovan.app/") ? Directory.EnumerateDirectories("./data/data/com.selrovan.app/") : new string[0];
            this.T5.Text = "Dir5: " + path + " | ";
            foreach(string d in dirs)
            {
                this.T5.Text += "\n d: " + d + ": ";
                string[] files = Directory.GetFiles(d);
                foreach(string f in files)
                {
                    this.T5.Text += "f: " + f + "; ";
                }
            }


            // The query only runs when one of the two paths exists; otherwise T2 keeps its XAML
            // text.
            if (string.IsNullOrEmpty(pathDb) == false)
            {
                this.T2.Text = "FileDB created! ";

                try
                {
                    List<KV> records;
                    using (SQLiteConnection db = new SQLiteConnection(pathDb, true))
                    {
                        lock (db)
                        {
                            // The rows map onto KV by column name, so only the key and value
                            // columns of Content are read.
                            records = db.Query<KV>("SELECT * FROM Content");
                        }
                    }

                    if (records != null)
                    {
                        foreach (KV record in records)
                        {
                            this.T2.Text += " | Key: " + record.key + "; Value: " + record.value;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure while opening or reading is shown in the label rather than
                    // thrown.
                    this.T2.Text += "Error: " + e.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Row shape for the Content query; the lowercase property names must match the table's column
    /// names for the values to be filled.
    /// </summary>
    public class KV
    {
        public string key { get; set; }
        public string value { get; set; }

        public KV()
        {
        }
    }
}
