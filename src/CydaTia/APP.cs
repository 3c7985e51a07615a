/*
 * Holds the program-wide state and the steps that load it from the SQLite database. prepare must
 * run first: it sets sqlite.path, which every later NewCN call uses, creates the database when the
 * file is missing and reads the trap port. AddMonitors builds one GateController per monitored
 * area into flp_monitors and monitors. RefreshLinks then rebuilds links and gates from Devices,
 * Gates, Inputs and Areas, and ties each gate's areas to those monitors by area id. A monitor
 * added after a refresh gets no gate reference until the next refresh. Configuration saves set
 * force_update_combos to ask for that refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolKit;

namespace CydaTia
{
    /// <summary>
    /// State shared by the form, the trap listener and the counter handler.
    /// </summary>
    public static class APP
    {
        public static string NL = Environment.NewLine;
        public static string version = typeof(APP).Assembly.GetName().Version.ToString();
        public static Icon icon = Properties.Resources.favicon;
        public static string iniPath = Path.Combine(Folders.app, "CydaTia.ini");
        public static bool debug = false;
        /// <summary>
        /// Default used until prepare reads trap_port from the INI; a missing file or key gives
        /// "162", and a value that is not an integer gives 0 through ToInt.
        /// </summary>
        public static int snmp_trap_port = 162;

        public static counter_handler handler;
        public static FlowLayoutPanel flp_monitors;
        public static List<GateController> monitors = new List<GateController>();
        public static System.Threading.Timer SwitchDayTimer;

        /// <summary>
        /// Set by every change of the configuration; the handler then calls RefreshLinks.
        /// </summary>
        public static bool force_update_combos = false;
        /// <summary>
        /// RefreshLinks assigns new lists here rather than changing the old ones, so code that took
        /// the old reference keeps a consistent set.
        /// </summary>
        public static List<sp_link> links = new List<sp_link>();
        public static List<sp_gate_manager> gates = new List<sp_gate_manager>();

        /// <summary>
        /// Points the database at the data folder, creates it from the default schema when absent
        /// and reads the settings.
        /// </summary>
        public static void prepare()
        {
            sqlite.path = Path.Combine(Folders.app, "CydaTia.db");
            // The default schema is applied only to a new file; an existing database is used as it
            // is.
            if (!File.Exists(sqlite.path))
            {
                // Opening the connection creates the empty database file, which the schema script
                // then fills.
                using (SQLiteConnection cn = sqlite.NewCN())
                {
                    sqlite.Execute(cn, Properties.Resources.default_schema);
                }
            }
            snmp_trap_port = ini.ReadValue("CydaTia", "trap_port", iniPath, "162").ToInt();
        }

        /// <summary>
        /// Runs on the caller's open connection and orders by gate_name; an empty Gates table gives
        /// an empty list.
        /// </summary>
        public static List<sp_gate> GetGates(SQLiteConnection cn)
        {
            List<sp_gate> gates = new List<sp_gate>();
            foreach (DataRow dr in sqlite.FillDT(cn, "SELECT * FROM Gates ORDER BY gate_name").Rows)
                gates.Add(new sp_gate(dr));
            return gates;
        }

        /// <summary>
        /// Rebuilds links and gate managers from the database and hands each monitor its area's new
        /// data. Inputs of disabled devices give no link.
        /// </summary>
        public static void RefreshLinks()
        {
            // Cleared before the rebuild starts, so a change saved while the refresh runs sets the
            // flag again and asks for another refresh.
            force_update_combos = false;
            using (SQLiteConnection cn = sqlite.NewCN())
            {
                List<sp_device> devices = new List<sp_device>();
                foreach (DataRow dr in sqlite.FillDT(cn, "SELECT * FROM Devices WHERE dev_state = 1").Rows)
                    devices.Add(sp_device.from(dr));
                List<sp_gate_manager> new_gates = GetGates(cn).Select(g => new sp_gate_manager(g)).ToList();

                List<sp_link> new_links = new List<sp_link>();
                // in_gate_id > 0 keeps out inputs that are not assigned to a gate.
                foreach (DataRow dr in sqlite.FillDT(cn, "SELECT * FROM Inputs WHERE in_gate_id > 0").Rows)
                {
                    sp_device dev = devices.FirstOrDefault(d => d.id == dr["in_dev_id"].ToInt());
                    sp_gate_manager gate = new_gates.FirstOrDefault(g => g.id == dr["in_gate_id"].ToInt());
                    // An input whose gate id matches no Gates row is also dropped, so a stale
                    // input does not stop the refresh.
                    if (dev != null && gate != null)
                        new_links.Add(new sp_link(dr["in_id"].ToInt(), gate, dev, (direction)dr["in_direction"].ToInt(), (device_input)dr["in_sensor"].ToInt()));
                }

                // Every area is loaded with its gates and keyed by id; the map serves both the
                // monitor update and the monitor flag lookup further down.
                Dictionary<int, sp_area> areas = new Dictionary<int, sp_area>();
                foreach (DataRow dr in sqlite.FillDT(cn, "SELECT area_id FROM Areas").Rows)
                    areas[dr["area_id"].ToInt()] = new sp_area(cn, dr["area_id"].ToInt(), true);
                // A monitor whose area id is no longer in Areas keeps its old data.
                foreach (GateController gc in monitors)
                    if (areas.ContainsKey(gc.area.id))
                        gc.UpdateAreaData(areas[gc.area.id]);

                foreach (sp_gate_manager gate in new_gates)
                {
                    // FirstOrDefault takes the first matching link for each direction, so a gate
                    // with several entry inputs uses only the first one, and a gate with none gets
                    // null.
                    gate.sensor_in = new_links.FirstOrDefault(l => l.gate_id == gate.id && l.dir == direction.entry);
                    gate.sensor_out = new_links.FirstOrDefault(l => l.gate_id == gate.id && l.dir == direction.exit);
                    gate.load_linked_areas(cn);
                    foreach (sp_area_gate ag in gate.linked_areas)
                    {
                        // ag.monitor ends up true only when a controller for the area exists and
                        // the area's own monitor flag is set.
                        ag.gc = monitors.FirstOrDefault(m => m.area.id == ag.area_id);
                        ag.monitor = ag.gc != null && areas[ag.area_id].monitor;
                    }
                }

                // Both lists are swapped in only after everything is built, so readers see either
                // the old set or the complete new one.
                links = new_links;
                gates = new_gates;
            }
        }

        /// <summary>
        /// A GateController for each area with monitor set, shown in flp_monitors.
        /// </summary>
        public static void AddMonitors(bool load_gates)
        {
            // Appends to monitors and flp_monitors without removing existing entries; flp_monitors
            // must already be assigned.
            using (SQLiteConnection cn = sqlite.NewCN())
            {
                foreach (DataRow dr in sqlite.FillDT(cn, "SELECT area_id FROM Areas WHERE area_monitor = 1 ORDER BY area_name").Rows)
                {
                    // load_gates decides whether each area also reads its Area_Gates rows as it is
                    // created.
                    GateController gc = new GateController(new sp_area(cn, dr["area_id"].ToInt(), load_gates));
                    monitors.Add(gc);
                    flp_monitors.Controls.Add(gc);
                }
            }
        }
    }
}
