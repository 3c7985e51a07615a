/*
 * Maps one Areas row to fields and back, together with its linked gates. The loading constructor
 * first runs the parameterless one for defaults and then overwrites each field from the row. save
 * inserts or updates the settings and flags the configuration as changed. save_counter writes only
 * the running count and its day, on a connection of its own, so the count can be stored without
 * touching the settings. delete removes the area's Area_Gates rows before the area row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using ToolKit;

namespace CydaTia
{
    /// <summary>
    /// An area as stored in Areas, with the gates linked to it through Area_Gates. An id of 0 means
    /// not yet inserted.
    /// </summary>
    public class sp_area
    {
        public int id;
        public string name;
        public bool monitor;
        public bool autostart;
        public bool daily_reset;
        public bool store_counter;
        public int max_clients;
        public int last_counter;
        /// <summary>
        /// Stored as a yyyy-MM-dd string and parsed back in the loading constructor.
        /// </summary>
        public DateTime current_day;
        public List<sp_area_gate> gates;

        /// <summary>
        /// The same count as last_counter.
        /// </summary>
        public int counter { get => last_counter; set => last_counter = value; }

        /// <summary>
        /// New area defaults: monitored, reset daily, ten clients and today as its day; autostart
        /// and store_counter start false and the counter starts at 0.
        /// </summary>
        public sp_area()
        {
            id = 0;
            name = "";
            monitor = true;
            daily_reset = true;
            max_clients = 10;
            current_day = DateTime.Today;
            gates = new List<sp_area_gate>();
        }

        public sp_area(SQLiteConnection cn, int id, bool load_gates) : this()
        {
            // Rows[0] needs the id to exist; an unknown id throws instead of giving an empty area.
            DataRow dr = sqlite.FillDT(cn, "SELECT * FROM Areas WHERE area_id = @id", id).Rows[0];
            this.id = dr["area_id"].ToInt();
            name = dr["area_name"].ToString();
            monitor = dr["area_monitor"].ToInt() == 1;
            autostart = dr["area_autostart"].ToInt() == 1;
            daily_reset = dr["area_daily_reset"].ToInt() == 1;
            store_counter = dr["area_store_counter"].ToInt() == 1;
            max_clients = dr["area_max_clients"].ToInt();
            last_counter = dr["area_last_counter"].ToInt();
            // When the stored text does not parse, TryParseExact sets current_day to
            // DateTime.MinValue, which replaces the default of today.
            DateTime.TryParseExact(dr["area_current_day"].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out current_day);
            if (load_gates)
                this.load_gates(cn);
        }

        /// <summary>
        /// The counter and its day are saved by save_counter only.
        /// </summary>
        public bool save(SQLiteConnection cn)
        {
            // Set before the write, so even a failed save asks for a refresh.
            APP.force_update_combos = true;
            if (id == 0)
            {
                // The insert also writes last_counter and current_day, so a new area starts with
                // the values held in memory.
                id = sqlite.Execute_ReturnInsert(cn, "INSERT INTO Areas (area_name, area_monitor, area_autostart, area_daily_reset, area_store_counter, area_max_clients, area_last_counter, area_current_day) " +
                    "VALUES (@name, @monitor, @autostart, @daily_reset, @store_counter, @max_clients, @last_counter, @current_day)",
                    name, monitor, autostart, daily_reset, store_counter, max_clients, last_counter, current_day.ToString("yyyy-MM-dd"));
                // Execute_ReturnInsert gives 0 on failure, so id stays 0 and the next save tries
                // the insert again.
                return id > 0;
            }
            // Returns true even when no row has this id, because Execute reports only SQL errors.
            return sqlite.Execute(cn, "UPDATE Areas SET area_name = @name, area_monitor = @monitor, area_autostart = @autostart, area_daily_reset = @daily_reset, area_store_counter = @store_counter, area_max_clients = @max_clients WHERE area_id = @id",
                name, monitor, autostart, daily_reset, store_counter, max_clients, id);
        }

        public bool delete(SQLiteConnection cn)
        {
            if (id > 0)
            {
                // The links are removed first, so no Area_Gates row is left pointing at the
                // removed area. The method returns true whatever the two deletes report, and also
                // for an area that was never inserted.
                sqlite.Execute(cn, "DELETE FROM Area_Gates WHERE ag_area_id = @id", id);
                sqlite.Execute(cn, "DELETE FROM Areas WHERE area_id = @id", id);
                // With id back at 0, a later save inserts the area as a new row.
                id = 0;
                APP.force_update_combos = true;
            }
            return true;
        }

        public void load_gates(SQLiteConnection cn)
        {
            // Replaces the list instead of appending, so repeated calls do not duplicate gates;
            // the inner join leaves out links whose gate row no longer exists.
            gates = new List<sp_area_gate>();
            foreach (DataRow dr in sqlite.FillDT(cn, "SELECT * FROM Area_Gates ag INNER JOIN Gates g ON ag.ag_gate_id = g.gate_id WHERE ag.ag_area_id = @id ORDER BY g.gate_name", id).Rows)
                gates.Add(new sp_area_gate(dr));
        }

        public void save_counter()
        {
            // Opens its own connection, so it can be called where no connection is held; with id 0
            // no row is updated.
            sqlite.Execute("UPDATE Areas SET area_last_counter = @counter, area_current_day = @day WHERE area_id = @id", last_counter, current_day.ToString("yyyy-MM-dd"), id);
        }
    }
}
