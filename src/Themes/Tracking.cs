/*
 * Counts how often each id was viewed, using the Tracking table. Viewed adds one to an existing
 * row or creates a row with a count of 1. Get returns all rows ordered by count, highest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroVan.Themes
{
    [SQLite.Table("Tracking")]
    public class Tracking
    {
        [SQLite.PrimaryKey]
        public string Id { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// Shared across calls, unlike the connection each call opens, so two Viewed calls in this
        /// process can't read the same Count and lose an increment.
        /// </summary>
        private static readonly object ViewedLock = new object();

        public static void Viewed(string _Id)
        {
            using (SQLite.SQLiteConnection conn = Db.GetConn())
            {
                lock (ViewedLock)
                {
                    var record = conn.Find<Tracking>(_Id);
                    if(record != null)
                    {
                        // Example: a row with Count 4 is written back as 5, while an unknown id is
                        // stored with Count 1.
                        record.Count++;
                    }
                    else
                    {
                        record = new Tracking();
                        record.Id = _Id;
                        record.Count = 1;
                    }
                    conn.InsertOrReplace(record);
                }
            }
        }
        public static List<Tracking> Get()
        {
            List<Tracking> records;
            using (SQLite.SQLiteConnection conn = Db.GetConn())
            {
                lock (conn)
                {
                    records = conn.Table<Tracking>().ToList();
                    //sortieren nach count
                    records = records.OrderByDescending(t => t.Count).ToList();
                }
            }
            return records;
        }
    }
}
