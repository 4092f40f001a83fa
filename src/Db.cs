/*
 * Local SQLite storage: every call opens a new connection to db1.db3 in the personal folder and
 * closes it afterwards. DateTime values are stored as ticks. InitTables creates the key-value,
 * tracking and playlist tables and must run before those tables are read or written. TableQuery
 * rows form a small string-keyed store.
 */
using System;
using System.IO;

using SQLite;
using SelroVan.Themes;
using SelroVan.Code.Screen;
using SelroVan.Code.Playlist;

namespace SelroVan
{
    public class Db
    {
        public static SQLiteConnection GetConn()
        {
            string dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "db1.db3");
            var conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
            return conn;
        }
        public static void InitTables()
        {
            var conn = GetConn();
            conn.CreateTable<TableQuery>();
            conn.CreateTable<Tracking>();
            conn.CreateTable<Playlist>();
            conn.Close();
        }
    }
    // Query Id (PK)
    //   1 = Config.json
    //   4 = KartsBought
    [Table("KeyValue")]
    public class TableQuery
    {
        [PrimaryKey]
        public string Id { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Returns null when no row has this Id.
        /// </summary>
        public static TableQuery Get(string _Id)
        {
            var conn = Db.GetConn();
            TableQuery Kv;
            lock (conn)
            {
                Kv = conn.Find<TableQuery>(_Id);
            }
            conn.Close();
            return Kv;
        }
        /// <summary>
        /// InsertOrReplace overwrites any existing row with the same Id.
        /// </summary>
        public static void Save(TableQuery Kv)
        {
            var conn = Db.GetConn();
            lock (conn)
            {
                conn.InsertOrReplace(Kv);
            }
            conn.Close();
        }
        public static void Delete(string _Id)
        {
            try
            {
                using (var conn = Db.GetConn())
                {
                    // Get opens and closes its own connection; a missing row makes this a no-op.
                    var Kv = Get(_Id);
                    if (Kv != null)
                    {
                        lock (conn)
                        {
                            conn.Delete(Kv);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
