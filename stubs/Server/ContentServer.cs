// Stand-in for the vendor's content server (api.aspx?mode=N), which can't be had here.
// It answers on 127.0.0.1 from the files in data/: the config, the themes' configs, the news,
// one blank placeholder jpg for every cover and frame, records buyTracking calls and refuses
// every vital code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SelroVan.Server
{
    public class ContentServer : IDisposable
    {
        readonly string Data = Path.Combine(AppContext.BaseDirectory, "data");
        readonly HttpListener Listener = new HttpListener();

        /// <summary>Every buyTracking call, as its query string.</summary>
        public List<string> BuyTracking { get; } = new List<string>();

        /// <summary>The api.aspx address that Http is pointed at.</summary>
        public string Address { get; private set; }

        /// <summary>Starts listening on 127.0.0.1 and the given port; 0 takes a free one.</summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            Listener.Start();
            Address = string.Format("http://127.0.0.1:{0}/api.aspx", port);
            Task.Run(Listen);
        }

        public void Dispose()
        {
            if (Listener.IsListening) Listener.Stop();
        }

        async Task Listen()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await Listener.GetContextAsync();
                }
                catch (Exception) when (!Listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            byte[] body = context.Request.Url.AbsolutePath.EndsWith("/api.aspx") ? Get(query["mode"], query, context.Request.Url.Query) : null;
            if (body == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        byte[] Get(string mode, System.Collections.Specialized.NameValueCollection query, string rawQuery)
        {
            switch (mode)
            {
                case "3": // getConfig
                    return File.ReadAllBytes(Path.Combine(Data, "config.json"));
                case "2": // getThemeConfig
                    return ThemeConfig(query["themeid"]) is string themeConfig ? Encoding.UTF8.GetBytes(themeConfig) : null;
                case "4": // cover image of a theme in the config
                    return Themes().Contains(query["themeid"] ?? "") ? Blank() : null;
                case "11": // frame n of the theme's video no
                    return HasFrame(query["themeid"], query["no"], query["n"]) ? Blank() : null;
                case "12": // News
                    return File.ReadAllBytes(Path.Combine(Data, "news.json"));
                case "7": // buyTracking
                    lock (BuyTracking) BuyTracking.Add(rawQuery);
                    Console.WriteLine("server: buyTracking " + rawQuery);
                    return Array.Empty<byte>();
                case "9": // checkVitalCode: a vital code unlocks paid themes, so every code is refused
                    return Encoding.UTF8.GetBytes("0");
            }
            return null;
        }

        byte[] Blank() => File.ReadAllBytes(Path.Combine(Data, "blank.jpg"));

        IEnumerable<string> Themes()
        {
            using var config = JsonDocument.Parse(File.ReadAllText(Path.Combine(Data, "config.json")));
            return config.RootElement.GetProperty("Items").EnumerateArray().Select(i => i.GetProperty("Id").GetString()).ToList();
        }

        string ThemeConfig(string id)
        {
            if (id == null || !Themes().Contains(id)) return null;
            string file = Path.Combine(Data, "themes", id + ".json");
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        bool HasFrame(string id, string no, string n)
        {
            string themeConfig = ThemeConfig(id);
            if (themeConfig == null || !int.TryParse(n, out int frame)) return false;
            using var config = JsonDocument.Parse(themeConfig);
            foreach (var video in config.RootElement.GetProperty("Videos").EnumerateArray())
            {
                if (video[0].GetString() == no && int.TryParse(video[1].GetString(), out int frames) && frames > frame) return true;
            }
            return false;
        }
    }
}
