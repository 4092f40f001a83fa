/*
 * Stores user playlists as a sqlite-net table. Themes is a persisted string, and ThemesTitles
 * lives only in memory. Each static helper opens its own connection through Db.GetConn, locks it
 * for the single operation and disposes it, so no connection is shared between calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace SelroVan.Code.Playlist
{
    public class Playlist
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public string Title { get; set; }

        public string Themes { get; set; }

        /// <summary>
        /// Excluded from the table, so any value set on it is lost when the playlist is read back.
        /// </summary>
        [SQLite.Ignore]
        public string ThemesTitles { get; set; }

        public static List<Playlist> GetAll()
        {
            List<Playlist> ret;
            using (SQLite.SQLiteConnection conn = Db.GetConn())
            {
                lock (conn)
                {
                    ret = conn.Table<Playlist>().ToList();
                }
            }
            return ret;
        }

        public static Playlist Get(string _Id)
        {
            Playlist Kv;
            using (SQLite.SQLiteConnection conn = Db.GetConn())
            {
                lock (conn)
                {
                    Kv = conn.Find<Playlist>(_Id);
                }
            }
            return Kv;
        }

        /// <summary>
        /// Uses Insert, so this only adds rows; no update path exists here.
        /// </summary>
        public static void Save(Playlist Kv)
        {
            using (SQLite.SQLiteConnection conn = Db.GetConn())
            {
                lock (conn)
                {
                    conn.Insert(Kv);
                }
            }
        }

        /// <summary>
        /// sqlite-net deletes by primary key, so only Kv.Id decides which row goes.
        /// </summary>
        public static void Delete(Playlist Kv)
        {
            using (SQLite.SQLiteConnection conn = Db.GetConn())
            {
                lock (conn)
                {
                    conn.Delete(Kv);
                }
            }
        }

    }
}
