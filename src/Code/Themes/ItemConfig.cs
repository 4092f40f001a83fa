/*
 * Shapes a theme's configuration as parsed by Item.GetConfig from the server's text. It holds a
 * list of video entries, two counters, and German and English text sets that have the same fields.
 */
using SelroVan.Code.Themes;
using System.Collections.Generic;


namespace SelroVan.Code.Themes
{
    public class ItemConfig
    {
        /// <summary>
        /// Item.DownloadSync reads [0] of each entry as the video id and [1] as its image count.
        /// For example ["3","20"] means files f_3_0.jpg to f_3_19.jpg.
        /// </summary>
        public List<List<string>> Videos { get; set; }

        public int VideoFinishCntNoText { get; set; }
        public int VideoFinishCntAlert { get; set; }

        public ItemConfigLocale Locale { get; set; }
    }
    public class ItemConfigLocale
    {
        public ItemConfigLocaleDe De { get; set; }
        public ItemConfigLocaleEn En { get; set; }
    }
    public class ItemConfigLocaleDe
    {
        public string Title { get; set; }
        public string Starten { get; set; }
        public string Ende { get; set; }
        public string Intro { get; set; }
        public string Video1 { get; set; }
        public string Video2 { get; set; }
        public string VideoFinish { get; set; }
        public string Startseite { get; set; }
    }
    public class ItemConfigLocaleEn
    {
        public string Title { get; set; }
        public string Starten { get; set; }
        public string Ende { get; set; }
        public string Intro { get; set; }
        public string Video1 { get; set; }
        public string Video2 { get; set; }
        public string VideoFinish { get; set; }
        public string Startseite { get; set; }
    }



}
