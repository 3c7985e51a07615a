/*
 * Main window of an SNMP trap counter. At load it reads configuration, fills the device, gate and
 * area lists from SQLite, wires the change handlers, prepares each area monitor and starts a
 * day-check timer. A background thread binds a UDP socket on the configured trap port and decodes
 * SNMPv1 and SNMPv2 packets. It keeps only those from an enabled device whose address and
 * community match, and hands each known sensor varbind with value 0 to APP.handler as an
 * snmp_event. The three configuration tabs share one pattern: a ListView lists rows, and selecting
 * one loads an entity into a side panel whose Tag holds it. Edits enable Save and Undo, and saving
 * writes through the entity and rebuilds the list.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using SnmpSharpNet;
using CydaTia;
using System.Data.SQLite;
using System.Data;
using ToolKit;

#endregion

namespace SnmpManager
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Listener thread; bu_listen_Click creates a new one on every start.
        /// </summary>
        Thread th_trap;
        /// <summary>
        /// UDP socket used by the listener thread. ThreadProc replaces it each run, and
        /// bu_stop_Click closes it, which makes the pending ReceiveFrom throw and so unblocks the
        /// thread.
        /// </summary>
        Socket socket;
        /// <summary>
        /// Loop guard read by the listener thread. It is true until bu_listen_Click clears it and
        /// is set again by bu_stop_Click, so the receive loop exits at its next check.
        /// </summary>
        bool stop_required = true;

        #region Form
        /// <summary>
        /// Only builds the controls; all data loading waits for FMain_Load.
        /// </summary>
        public FMain()
        {
            InitializeComponent();
        }

        private void FMain_Load(object sender, EventArgs e)
        {
            // Runs before any APP value below is read, such as the icon, version, trap port and
            // monitors.
            CydaTia.main.startup();
            this.Icon = APP.icon;

            // With the cross-thread check off, code on the listener and timer threads can reach
            // controls without raising an exception; NewLine and ThreadProc still marshal some
            // calls through Invoke.
            CheckForIllegalCrossThreadCalls = false;
            Text += " ver. " + APP.version;

            // The log box, the monitor panel and a new counter handler are shared through static
            // fields. They must be set before the listener starts, because ThreadProc and
            // bu_listen_Click both use APP.handler.
            main.tblogs = TB_Logs;
            APP.handler = new counter_handler();
            APP.flp_monitors = flp_monitors;

            // Combo items and image lists must exist before the lists are filled, since the fills
            // set ImageIndex into those image lists and the device panel selects a combo value.
            prepara_combo();
            prepara_imagelist();

            // Each list is rebuilt from its table with the default id 0 compared against every row
            // id, and the side panels are hidden until the user picks an item.
            popola_gates();
            popola_devices();
            popola_areas();

            // Setting events on Selected Gates
            tb_gate_name.TextChanged += gate_changes;
            // Every edit in the gate panel, including the values set by popola_pa_gate_sel,
            // enables Save and Undo; that loader therefore switches both buttons off after it has
            // set the fields.
            cb_gate_entry.CheckedChanged += gate_changes;
            cb_gate_exit.CheckedChanged += gate_changes;
            NUD_gate_Decay.ValueChanged += gate_changes;

            // Setting events on Selected Device
            cb_device_type.SelectedIndexChanged += cb_device_changes;
            // Type changes go to cb_device_changes, which also updates the shown input counts; the
            // remaining device fields only enable Save and Undo.
            tb_device_name.TextChanged += device_changes;
            tb_device_serial.TextChanged += device_changes;
            ip_device_addr.TextChanged += device_changes;
            tb_device_comkey.TextChanged += device_changes;
            tb_device_admin_name.TextChanged += device_changes;
            tb_device_admin_password.TextChanged += device_changes;
            cb_device_enabled.CheckedChanged += device_changes;

            // Setting events on Selected Area
            tb_area_name.TextChanged += area_changes;
            // Area edits follow the same rule; popola_pa_area_sel switches Save and Undo off after
            // loading the fields.
            cb_area_monitor.CheckedChanged += area_changes;
            cb_area_startup_auto.CheckedChanged += area_changes;
            cb_area_daily_reset.CheckedChanged += area_changes;
            cb_area_store_counter.CheckedChanged += area_changes;
            NUD_area_Max.ValueChanged += area_changes;

            //Setting SNMP configuration
            NUD_port.Value = APP.snmp_trap_port;
            // The stored port is assigned before the handler is attached, so loading it does not
            // write it back to the ini file.
            NUD_port.ValueChanged += NUD_port_ValueChanged;
            // Runs before the loop below reads APP.monitors.
            APP.AddMonitors(true);

            //debug
            pa_debug.Visible = APP.debug;

            // The thread is a background thread, so it does not keep the process alive if the form
            // closes during its wait.
            new Thread((t) => { // Avvio automatico dell'ascolto TRAP
                auto_start();
            })
            { IsBackground = true }.Start();

            foreach (GateController gc in APP.monitors)
            {
                gc.RestoreCounter();
                gc.AutoStart();
                gc.UpdateCurrentDay();
            }

            // Started last, so the first CheckIfMustReset call, 500 ms later on a pool thread,
            // sees monitors the loop above has already restored and dated.
            start_daily_timer();
        }
        #endregion

        /// <summary>
        /// Appends one timestamped line per argument to the log box from any thread. Off the UI
        /// thread each line goes through Invoke, which blocks the caller until the UI thread has
        /// written it. When the box holds 32000 characters or more, the first 30000 are dropped
        /// before appending; for example, a 32500-character log keeps its last 2500.
        /// </summary>
        void NewLine(params object[] text)
        {
            foreach (var item in text)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        if (TB_Logs.TextLength >= 32000)
                        {
                            TB_Logs.Text = TB_Logs.Text.Substring(30000);
                        }
                        // The timestamp uses the local clock in day/month/year order with a
                        // 24-hour time.
                        TB_Logs.AppendText(string.Format("{0}: {1}{2}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), item, Environment.NewLine));
                    }));
                }
                else
                {
                    if (TB_Logs.TextLength >= 32000)
                    {
                        TB_Logs.Text = TB_Logs.Text.Substring(30000);
                    }
                    TB_Logs.AppendText(string.Format("{0}: {1}{2}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), item, Environment.NewLine));
                }
            }
        }

        #region TRAP Management
        /// <summary>
        /// Body of the listener thread. It binds the socket, then receives one datagram at a time
        /// until stop_required is set. Each datagram is version-checked, decoded and filtered by
        /// IsKnownSender. Trap varbinds whose OID names a known sensor and whose value is 0 become
        /// snmp_events for APP.handler. One SQLite connection is opened for the whole loop and
        /// reused by every sender check.
        /// </summary>
        void ThreadProc()
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Invoke blocks until the UI thread runs this, so the Stop button is enabled only once
            // the socket exists.
            Invoke(new Action(() =>
            {
                bu_stop.Enabled = true;
            }));

            // The port is read once when the thread starts, so a change to NUD_port applies only
            // from the next start.
            int port = APP.snmp_trap_port;
            // IPAddress.Any binds the port on every local IPv4 interface.
            EndPoint ep = new IPEndPoint(IPAddress.Any, port);
            // Bind throws if another process already holds the port (or Stop closed the socket);
            // the exception is logged, the listener thread ends and bu_listen stays disabled.
            try
            {
                socket.Bind(ep);
                // Disable timeout processing. Just block until packet is received
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 0);
            }
            catch (Exception ex)
            {
                NewLine("Exception " + ex.Message);
                return;
            }
            bool run = true;
            int inlen = -1;
            NewLine("Monitor started! Listening data on port " + port.ToString());
            // The connection lives as long as the loop, so each sender check reuses it instead of
            // opening one per packet.
            using (var scn = ToolKit.sqlite.NewCN())
            {
                // The flag is tested only between datagrams. While blocked in ReceiveFrom, the
                // thread wakes only when a packet arrives or when Stop closes the socket and the
                // call throws.
                while (run && !stop_required)
                {
                    byte[] indata = new byte[16 * 1024];
                    // 16KB receive buffer
                    EndPoint peer = new IPEndPoint(IPAddress.Any, 0);

                    //wait to receive a datagram
                    try
                    {
                        // peer is filled with the sender's address and port; IsKnownSender
                        // compares only the address.
                        inlen = socket.ReceiveFrom(indata, ref peer);
                    }
                    catch (Exception ex)
                    {
                        NewLine("Exception " + ex.Message);
                        // After a failed receive inlen is -1, so nothing is parsed and the loop
                        // re-tests stop_required; after Stop this ends the thread.
                        inlen = -1;
                    }

                    if (inlen > 0)
                    {
                        // check protocol version; a datagram that does not decode is logged and
                        // skipped
                        int ver;
                        try { ver = SnmpPacket.GetProtocolVersion(indata, inlen); }
                        catch (Exception ex) { NewLine(peer.ToString() + ": " + "Packet ignored, " + ex.Message); continue; }
                        // Any version other than SNMPv1 falls through to the v2 branch, so a v3
                        // packet is also decoded as SnmpV2Packet, which fails and is skipped.
                        if (ver == (int)SnmpVersion.Ver1)
                        {
                            // Parse SNMP Version 1 TRAP packet
                            var pkt = new SnmpV1TrapPacket();
                            try { pkt.decode(indata, inlen); }
                            catch (Exception ex) { NewLine(peer.ToString() + ": " + "Packet V1 ignored, " + ex.Message); continue; }
                            // The community string is only available after decoding, which is why
                            // the sender check comes after decode.
                            if (!IsKnownSender(scn, (IPEndPoint)peer, pkt.Community.ToString()))
                            {
                                NewLine(peer.ToString() + ": " + "Packet V1 ignored, unknown device or community");
                                continue;
                            }
                            // Only varbinds whose OID text is a key of main.d_snmp_events are
                            // considered; the others in the same trap are skipped.
                            foreach (Vb item in pkt.Pdu.VbList)
                            {
                                if (main.d_snmp_events.ContainsKey(item.Oid.ToString()))
                                {
                                    device_input sensor = main.d_snmp_events[item.Oid.ToString()];
                                    // The value is read through its text form, so an integer
                                    // varbind such as 0 parses straight to 0.
                                    int value = int.Parse(item.Value.ToString());
                                    // Like v2 traps below, v1 traps use the local clock at
                                    // arrival: the PDU timestamp is the agent's uptime.
                                    DateTime time = DateTime.Now;
                                    // Only value 0 produces an event; for example, a trap carrying
                                    // 1 for a known sensor is dropped without a log line.
                                    if (value == 0)
                                    {
                                        NewLine(peer.ToString() + ": " + "Packet V1 " + sensor + ", value = " + value);
                                        // The event carries the sensor, the value, the arrival
                                        // time and the sender endpoint to the counter handler.
                                        snmp_event evt = new snmp_event(sensor, value, time, (IPEndPoint)peer);
                                        APP.handler.add(evt);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Parse SNMP Version 2 TRAP packet
                            SnmpV2Packet pkt = new SnmpV2Packet();
                            try { pkt.decode(indata, inlen); }
                            catch (Exception ex) { NewLine(peer.ToString() + ": " + "Packet V2 ignored, " + ex.Message); continue; }
                            if (!IsKnownSender(scn, (IPEndPoint)peer, pkt.Community.ToString()))
                            {
                                NewLine(peer.ToString() + ": " + "Packet V2 ignored, unknown device or community");
                                continue;
                            }
                            // A v2 packet of any other PDU type is logged and produces no events;
                            // the loop goes on to the next datagram.
                            if (pkt.Pdu.Type != PduType.V2Trap)
                            {
                                NewLine("*** NOT an SNMPv2 trap ****");

                            }
                            else
                            {
                                foreach (Vb item in pkt.Pdu.VbList)
                                {
                                    // Writes every OID to the console, known or not.
                                    Console.WriteLine(item.Oid.ToString());
                                    if (main.d_snmp_events.ContainsKey(item.Oid.ToString()))
                                    {
                                        device_input sensor = main.d_snmp_events[item.Oid.ToString()];
                                        int value = int.Parse(item.Value.ToString());
                                        DateTime time = DateTime.Now;
                                        if (value == 0)
                                        {
                                            NewLine(peer.ToString() + ": " + "Packet V2 " + sensor + ", value = " + value);
                                            snmp_event evt = new snmp_event(sensor, value, time, (IPEndPoint)peer);
                                            APP.handler.add(evt);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed receive was already logged in its catch block, so only an empty
                        // datagram adds a line here.
                        if (inlen == 0)
                            NewLine("Zero length packet received.");
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a packet only when an enabled device (dev_state = 1) stores an address equal to
        /// the sender's and a community key equal, case-sensitively, to the packet's. For example,
        /// 'public' from a listed address passes, but 'Public' does not. The Devices table is read
        /// again on every call, so a device saved or disabled in the Devices tab counts from the
        /// next packet without restarting the listener.
        /// </summary>
        private static bool IsKnownSender(SQLiteConnection cn, IPEndPoint peer, string community)
        {
            DataTable dt = sqlite.FillDT(cn, "SELECT * FROM Devices WHERE dev_state = 1");
            foreach (DataRow dr in dt.Rows)
            {
                sp_device dev = sp_device.from(dr);
                // A stored address that does not parse is skipped rather than compared.
                if (IPAddress.TryParse(dev.ipaddress, out IPAddress addr) && addr.Equals(peer.Address)
                    && string.Equals(dev.comkey, community, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts seconds since the Unix epoch to local time; for 3600 the result is one hour
        /// past the epoch in UTC, then shifted by the machine's time zone offset.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }
        #endregion

        /// <summary>
        /// This waits one second and then presses the Listen button in code, so the trap listener
        /// starts without user action. It is called from a background thread that FMain_Load
        /// starts; the click itself runs on the UI thread.
        /// </summary>
        private void auto_start()
        {
            Thread.Sleep(1000);
            Invoke(new Action(bu_listen.PerformClick));
        }

        #region Configuration Form
        /// <summary>
        /// Each item pairs a label with a device_type value, which cb_device_changes and
        /// bu_device_save_Click read back through SelectedValue. Index 0 is selected so the combo
        /// has a value before any device is loaded.
        /// </summary>
        private void prepara_combo()
        {
            common.AddComboElement<device_type>(cb_device_type, "CydaTia-122B (2+2 inputs)", device_type.CydaTia_tcw122b);
            common.AddComboElement<device_type>(cb_device_type, "CydaTia-241 (4+4 inputs)", device_type.CydaTia_tcw241);
            cb_device_type.SelectedIndex = 0;
        }

        /// <summary>
        /// The image order is the index mapping the list fills rely on. Gate items use
        /// gate_direction as index, with images ordered none, entry, exit and both. Device items
        /// use dev_state, and area items use area_monitor, each as index 0 or 1 into its two
        /// images.
        /// </summary>
        private void prepara_imagelist()
        {
            ImageList gate_il = new ImageList();
            gate_il.ImageSize = new Size(96, 96);
            gate_il.ColorDepth = ColorDepth.Depth32Bit;
            gate_il.Images.Add(CydaTia.Properties.Resources.door_none);
            gate_il.Images.Add(CydaTia.Properties.Resources._in);
            gate_il.Images.Add(CydaTia.Properties.Resources._out);
            gate_il.Images.Add(CydaTia.Properties.Resources.in_out);
            lv_gates.LargeImageList = gate_il;

            ImageList dev_il = new ImageList();
            dev_il.ImageSize = new Size(96, 96);
            dev_il.ColorDepth = ColorDepth.Depth32Bit;
            dev_il.Images.Add(CydaTia.Properties.Resources.feed_icons13_128);
            dev_il.Images.Add(CydaTia.Properties.Resources.feed_icons18_128);
            lv_devices.LargeImageList = dev_il;

            ImageList area_il = new ImageList();
            area_il.ImageSize = new Size(96, 96);
            area_il.ColorDepth = ColorDepth.Depth32Bit;
            area_il.Images.Add(CydaTia.Properties.Resources.areag_96);
            area_il.Images.Add(CydaTia.Properties.Resources.areac_96);
            lv_areas.LargeImageList = area_il;
        }

        #region TRAP managment
        //snmp start
        private void bu_listen_Click(object sender, EventArgs e)
        {
            // Starts the counter handler before the listener thread so events have a receiver.
            // Listen is disabled here and only re-enabled by Stop, so it cannot start a second
            // thread on the same port while one runs.
            APP.handler.start();
            NewLine("Starting Monitor...");
            bu_listen.Enabled = false;
            // Cleared before the thread starts; if it were still true, the loop in ThreadProc
            // would exit at once.
            stop_required = false;
            th_trap = new Thread(ThreadProc);
            // Background thread, so a listener blocked in ReceiveFrom does not keep the process
            // alive after the form closes.
            th_trap.IsBackground = true;
            th_trap.Start();
        }

        private void bu_stop_Click(object sender, EventArgs e)
        {
            NewLine("Stopping Monitor...");
            bu_stop.Enabled = false;
            // Set before the socket is closed, so the ReceiveFrom failure this causes sends the
            // listener to its exit test instead of another receive.
            stop_required = true;
            try
            {
                // Shutdown throws on a UDP socket that is not connected; that is ignored and the
                // finally block closes the socket, which is what actually stops the receive.
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException) { }
            finally
            {
                socket.Close();
            }
            bu_listen.Enabled = true;
            // Stops the counter handler that bu_listen_Click started, after the socket is closed.
            APP.handler.stop();
            NewLine("TRAP disarmed!");
        }

        /// <summary>
        /// Stores the port in APP and in the ini file on every change. A running listener keeps its
        /// bound port until it is stopped and started again, since ThreadProc reads the value once.
        /// </summary>
        private void NUD_port_ValueChanged(object sender, EventArgs e)
        {
            APP.snmp_trap_port = (int)NUD_port.Value;
            ini.WriteValue("CydaTia", "trap_port", APP.snmp_trap_port.ToString(), APP.iniPath);
        }
        #endregion

        #region GATES TAB
        /// <summary>
        /// Puts the gate panel in create mode. A new unsaved sp_gate goes into Tag, the list and
        /// add button are locked, and Delete is hidden. The sensor combos are hidden because a new
        /// gate has no stored id yet. Save and Undo are enabled directly, since the defaults below
        /// are set in code.
        /// </summary>
        private void bu_gate_add_Click(object sender, EventArgs e)
        {
            lv_gates.Enabled = false;
            bu_gate_del.Visible = false;
            flp_gates.Enabled = false;
            pa_gate_selected.Tag = new sp_gate();
            tb_gate_name.Text = "Nuovo varco";
            NUD_gate_Decay.Value = 3;
            cb_gate_entry.Checked = true;
            cb_gate_exit.Checked = true;
            pa_gate_selected.Visible = true;
            flp_combo.Visible = false;
            bu_gate_save.Enabled = true;
            bu_gate_undo.Enabled = true;
            tb_gate_name.SelectAll();
            tb_gate_name.Focus();
        }

        /// <summary>
        /// Builds the direction flags from the two boxes: both checked gives entry|exit, and
        /// neither gives none. The values are written into the sp_gate held in Tag and saved. The
        /// list is then rebuilt, marking the gate with gate.id as read after save.
        /// </summary>
        private void bu_gate_save_Click(object sender, EventArgs e)
        {
            direction dir =
                   (cb_gate_entry.Checked ? direction.entry : direction.none)
                 | (cb_gate_exit.Checked ? direction.exit : direction.none);

            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                sp_gate gate = (sp_gate)pa_gate_selected.Tag;
                gate.name = tb_gate_name.Text.Trim();
                gate.dir = dir;
                gate.decay = (int)NUD_gate_Decay.Value;

                gate.save(scn);
                popola_gates(scn, gate.id);
            }
        }

        /// <summary>
        /// Opens a connection and delegates to the overload below.
        /// </summary>
        private void popola_areas(int id = 0)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_areas(scn, id);
            }
        }

        /// <summary>
        /// Returns the area tab to browsing state and rebuilds the list from Areas sorted by name.
        /// The item whose id equals id is marked selected, and with the default 0 none is. The icon
        /// index is area_monitor.
        /// </summary>
        private void popola_areas(SQLiteConnection cn, int id = 0)
        {
            pa_area_selected.Visible = false;
            flp_area_gates.Visible = false;
            flp_areas.Enabled = true;
            lv_areas.Enabled = true;
            lv_areas.Items.Clear();

            DataTable dt_vr = sqlite.FillDT(cn, "SELECT * FROM Areas ORDER BY area_name");

            foreach (DataRow dr in dt_vr.Rows)
            {
                ListViewItem item = new ListViewItem()
                {
                    Name = dr["area_id"].ToString(),
                    Text = dr["area_name"].ToString(),
                };
                // ToInt turns the id text kept in the item Name back into a number for the
                // comparison.
                item.Selected = (id == item.Name.ToInt());
                item.ImageIndex = dr["area_monitor"].ToInt();
                lv_areas.Items.Add(item);
            }
        }

        private void popola_gates(int id = 0)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_gates(scn, id);
            }
        }

        /// <summary>
        /// Same rebuild as popola_areas, for Gates. It also hides the sensor combos, and the icon
        /// index is gate_direction.
        /// </summary>
        private void popola_gates(SQLiteConnection cn, int id = 0)
        {
            pa_gate_selected.Visible = false;
            flp_combo.Visible = false;
            flp_gates.Enabled = true;
            lv_gates.Enabled = true;
            lv_gates.Items.Clear();

            DataTable dt_vr = sqlite.FillDT(cn, "SELECT * FROM Gates ORDER BY gate_name");

            foreach (DataRow dr in dt_vr.Rows)
            {
                ListViewItem item = new ListViewItem()
                {
                    Name = dr["gate_id"].ToString(),
                    Text = dr["gate_name"].ToString(),
                };
                item.Selected = (id == item.Name.ToInt());
                item.ImageIndex = dr["gate_direction"].ToInt();
                lv_gates.Items.Add(item);
            }
        }

        /// <summary>
        /// Only a single selection opens the panel. Any other count hides the panel and the combos,
        /// including the empty step when the user moves from one item to another.
        /// </summary>
        private void lv_gates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_gates.SelectedItems.Count == 1)
            {
                // The item Name holds the gate id as text, set in popola_gates.
                int id_varco = int.Parse(lv_gates.SelectedItems[0].Name);
                popola_pa_gate_sel(id_varco);
            }
            else
            {
                pa_gate_selected.Visible = false;
                flp_combo.Visible = false;
            }
        }

        private void popola_pa_gate_sel(int id_sel)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_pa_gate_sel(scn, id_sel);
            }
        }

        /// <summary>
        /// Loads one gate row into a new sp_gate, shows it and stores it in Tag for Save, Delete
        /// and the sensor combos. Precondition: id_sel names an existing row, since Rows[0] is read
        /// directly.
        /// </summary>
        private void popola_pa_gate_sel(SQLiteConnection cn, int id_sel)
        {
            bu_gate_del.Visible = true;
            pa_gate_selected.Visible = true;

            sp_gate gate = new sp_gate(sqlite.FillDT(cn, "SELECT * FROM Gates WHERE gate_id = @gate_id", id_sel).Rows[0]);

            pa_gate_selected.Tag = gate;
            tb_gate_name.Text = gate.name;
            NUD_gate_Decay.Value = gate.decay;
            cb_gate_entry.Checked = gate.dir.HasFlag(direction.entry);
            cb_gate_exit.Checked = gate.dir.HasFlag(direction.exit);

            // Setting the fields above fired gate_changes; switching the buttons off afterwards
            // leaves a freshly loaded gate unmodified.
            bu_gate_save.Enabled = false;
            bu_gate_undo.Enabled = false;

            // Sensor combos are built only for stored gates.
            if (id_sel > 0)
            {
                popola_gate_combo(cn, gate);
            }
        }

        /// <summary>
        /// Leaves edit or create mode. It reloads the selected gate from the database, which drops
        /// unsaved edits, or hides the panel when no single item is selected. During create mode
        /// the list kept its previous selection, so Undo returns to that gate.
        /// </summary>
        private void bu_gate_undo_Click(object sender, EventArgs e)
        {
            lv_gates.Enabled = true;
            flp_gates.Enabled = true;

            if (lv_gates.SelectedItems.Count == 1)
            {
                int id_gate = int.Parse(lv_gates.SelectedItems[0].Name);
                popola_pa_gate_sel(id_gate);
            }
            else
            {
                pa_gate_selected.Visible = false;
                bu_gate_del.Visible = false;
            }
        }

        /// <summary>
        /// Deletes the gate held in Tag after confirmation and rebuilds the list. The selected id
        /// is read before the rebuild clears the items; after a delete it matches no remaining row,
        /// so nothing is reselected.
        /// </summary>
        private void bu_gate_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Rimuovere il varco selezionato?", "Conferma rimozione varco", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                sp_gate gate = (sp_gate)pa_gate_selected.Tag;
                gate.delete(scn);
                pa_gate_selected.Tag = null;
                int sel_id = lv_gates.SelectedItems.Count == 1 ? lv_gates.SelectedItems[0].Name.ToInt() : 0;
                popola_gates(scn, sel_id);
            }
        }

        #endregion

        #region DEVICES TAB

        private void popola_devices(int sel_id = 0)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_devices(scn, sel_id);
            }
        }

        /// <summary>
        /// Device list from Devices sorted by name; the icon index is dev_state.
        /// </summary>
        private void popola_devices(SQLiteConnection cn, int sel_id = 0)
        {
            pa_device_selected.Visible = false;
            flp_devices.Enabled = true;
            lv_devices.Enabled = true;
            lv_devices.Items.Clear();

            DataTable dt_vr = sqlite.FillDT(cn, "SELECT * FROM Devices ORDER BY dev_name");

            foreach (DataRow dr in dt_vr.Rows)
            {
                ListViewItem item = new ListViewItem()
                {
                    Name = dr["dev_id"].ToString(),
                    Text = dr["dev_name"].ToString(),
                };
                item.Selected = (sel_id == item.Name.ToInt());
                item.ImageIndex = dr["dev_state"].ToInt();
                lv_devices.Items.Add(item);
            }
        }

        /// <summary>
        /// Create mode for a device: a new tcw122b_device goes in Tag, with a default name,
        /// community and admin fields filled in. Setting these texts fires device_changes, which
        /// enables Save. The line below switches Save off again, so the user must change a field
        /// before saving, while Undo stays available.
        /// </summary>
        private void bu_device_new_Click(object sender, EventArgs e)
        {
            lv_devices.Enabled = false;
            bu_device_del.Visible = false;
            flp_devices.Enabled = false;
            pa_device_selected.Tag = new tcw122b_device();
            tb_device_name.Text = "Nuovo dispositivo";
            // If this changes the selection, cb_device_changes resets the input counts for the
            // type.
            common.SelectComboElement(cb_device_type, device_type.CydaTia_tcw122b);
            ip_device_addr.Text = "192.168.1.2";
            tb_device_serial.Text = "";
            tb_device_comkey.Text = "public";
            tb_device_admin_name.Text = "admin";
            tb_device_admin_password.Text = "admin";
            cb_device_enabled.Checked = true;
            pa_device_selected.Visible = true;
            bu_device_save.Enabled = false;
            bu_device_undo.Enabled = true;
            tb_device_name.SelectAll();
            tb_device_name.Focus();
        }

        /// <summary>
        /// After the device is deleted, both lists are rebuilt. The gate tab is reset as well,
        /// which hides its panel and the sensor combos built from device inputs.
        /// </summary>
        private void bu_device_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Rimuovere il dispositivo selezionato?", "Conferma rimozione dispositivo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                sp_device device = (sp_device)pa_device_selected.Tag;
                device.delete(scn);
                pa_device_selected.Tag = null;
                popola_devices(scn, 0);
                int sel_gate = lv_gates.SelectedItems.Count == 1 ? lv_gates.SelectedItems[0].Name.ToInt() : 0;
                popola_gates(scn, sel_gate);
            }
        }

        /// <summary>
        /// Validates the name, community key and address text before touching the device; each
        /// failure warns, focuses the field and returns with nothing saved. Disabling a stored
        /// device first asks for confirmation, since the message says its gate assignments will be
        /// removed. On a successful save, the combo-refresh flag is set and both lists are rebuilt,
        /// reselecting the device.
        /// </summary>
        private void bu_device_save_Click(object sender, EventArgs e)
        {
            if (tb_device_name.Text.Trim().Length == 0)
            {
                MessageBox.Show("Il nome dispositivo non può essere vuoto", "Campo richiesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tb_device_name.Focus();
                return;
            }

            if (tb_device_comkey.Text.Trim().Length == 0)
            {
                MessageBox.Show("Impostare una chiave Community", "Campo richiesto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tb_device_comkey.Focus();
                return;
            }

            // IPAddress.TryParse also accepts short forms such as a single number, so this only
            // checks that the text parses as some address.
            if (!IPAddress.TryParse(ip_device_addr.Text, out IPAddress addr))
            {
                MessageBox.Show("Indirizzo IP non valido", "Campo non valido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ip_device_addr.Focus();
                return;
            }

            sp_device device = (sp_device)pa_device_selected.Tag;

            // The condition reduces to a stored device (id > 0) that is enabled and is being
            // unchecked. For example, enabled true with the box cleared asks; a new device, or
            // re-enabling one, never asks.
            if (device.id > 0 && device.enabled != cb_device_enabled.Checked && !cb_device_enabled.Checked)
            {
                if (MessageBox.Show("Disabilitando il dispositivo '" + device.name + "' le sue assegnazioni ai varchi verranno rimosse."
                    + Environment.NewLine + Environment.NewLine + "Continuare?", "Disattivazione dispositivo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }

            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                device.name = tb_device_name.Text.Trim();
                device.serial = tb_device_serial.Text.Trim();
                device.comkey = tb_device_comkey.Text.Trim();
                // The device_type stored with the combo item in prepara_combo.
                device.set_type((device_type)cb_device_type.SelectedValue);
                // Stored as the control text, which IsKnownSender parses again for every packet.
                device.ipaddress = ip_device_addr.Text;
                device.enabled = cb_device_enabled.Checked;
                device.admin_name = tb_device_admin_name.Text.Trim();
                device.admin_pwd = tb_device_admin_password.Text.Trim();

                // The lists are refreshed only when save returns true; otherwise the panel stays
                // as edited.
                if (device.save(scn))
                {
                    // Sets the shared flag APP.force_update_combos, which is also set after a
                    // sensor assignment changes.
                    APP.force_update_combos = true;
                    popola_devices(scn, device.id);
                    int sel_gate = lv_gates.SelectedItems.Count == 1 ? lv_gates.SelectedItems[0].Name.ToInt() : 0;
                    popola_gates(scn, sel_gate);
                }
            }
        }

        /// <summary>
        /// Same as the gate Undo: reloads the selected device from the database or hides the panel.
        /// </summary>
        private void bu_device_undo_Click(object sender, EventArgs e)
        {
            lv_devices.Enabled = true;
            flp_devices.Enabled = true;

            if (lv_devices.SelectedItems.Count == 1)
            {
                int id_dev = int.Parse(lv_devices.SelectedItems[0].Name);
                popola_pa_device_sel(id_dev);
            }
            else
            {
                pa_device_selected.Visible = false;
                bu_device_del.Visible = false;
            }
        }

        /// <summary>
        /// Same single-selection rule as the gate list.
        /// </summary>
        private void lv_devices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_devices.SelectedItems.Count == 1)
            {
                int id_dev = int.Parse(lv_devices.SelectedItems[0].Name);
                popola_pa_device_sel(id_dev);
            }
            else
            {
                pa_device_selected.Visible = false;
            }
        }

        private void popola_pa_device_sel(int id_sel)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_pa_device_sel(scn, id_sel);
            }
        }

        /// <summary>
        /// Loads the device row through sp_device.from, stores it in Tag and fills every field.
        /// Save and Undo are switched off last, because the field setters have just enabled them
        /// through the change handlers.
        /// </summary>
        private void popola_pa_device_sel(SQLiteConnection cn, int id_sel)
        {
            bu_device_del.Visible = true;
            pa_device_selected.Visible = true;

            sp_device device = sp_device.from(sqlite.FillDT(cn, "SELECT * FROM Devices WHERE dev_id = @id", id_sel).Rows[0]);

            pa_device_selected.Tag = device;
            common.SelectComboElement(cb_device_type, device.type);
            tb_device_name.Text = device.name;
            tb_device_serial.Text = device.serial;
            tb_device_comkey.Text = device.comkey;
            tb_device_admin_name.Text = device.admin_name;
            tb_device_admin_password.Text = device.admin_pwd;
            ip_device_addr.Text = device.ipaddress;
            cb_device_enabled.Checked = device.enabled;

            bu_device_save.Enabled = false;
            bu_device_undo.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Opening the Areas tab reloads the selected area from the database. Gates created in the
        /// Gates tab meanwhile then appear in its add-gate combo.
        /// </summary>
        private void tc_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tc_main.SelectedTab.Name == tp_areas.Name)
            {
                prepare_area_tab();
            }
        }

        void popola_gate_combo(sp_gate gate)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_gate_combo(scn, gate);
            }
        }

        /// <summary>
        /// Fills the entry and exit sensor combos for one gate. The handlers are detached first, so
        /// filling and selecting items does not run SaveSensorSelected and write to the database,
        /// and they are reattached at the end. Each combo lists 'Non assegnato' (value 0), the
        /// input linked to this gate in that direction, then every input whose gate_id is 0.
        /// Example: free inputs A and B, with C linked as entry, give an entry combo of unassigned,
        /// C, A, B with C selected.
        /// </summary>
        void popola_gate_combo(SQLiteConnection cn, sp_gate gate)
        {
            cb_combo_in.SelectedIndexChanged -= SaveSensorSelected;
            cb_combo_out.SelectedIndexChanged -= SaveSensorSelected;

            // Devices are loaded first so each input row below can be paired with its sp_device
            // for the display text.
            DataTable dt_devices = sqlite.FillDT(cn, "SELECT * FROM Devices WHERE dev_state = 1");
            List<sp_device> devices = new List<sp_device>();
            foreach (DataRow device_dr in dt_devices.Rows)
            {
                devices.Add(sp_device.from(device_dr));
            }

            DataTable dt_inputs = sqlite.FillDT(cn,
                "SELECT i.* FROM Inputs i INNER JOIN Devices d ON i.in_dev_id = d.dev_id WHERE d.dev_state = 1");

            List<sp_input> inputs = new List<sp_input>();
            foreach (DataRow dr_i in dt_inputs.Rows)
            {
                // devices.First matches on in_dev_id; the join limits inputs to enabled devices,
                // the same set loaded into devices.
                sp_input input = new sp_input(
                    dr_i["in_id"].ToInt(),
                    dr_i["in_gate_id"].ToInt(),
                    devices.First(x => x.id == dr_i["in_dev_id"].ToInt()),
                    (direction)(int)dr_i["in_direction"],
                    (device_input)dr_i["in_sensor"]);
                inputs.Add(input);
            }

            // Deferred query: it is enumerated in both combos below, each time over the same
            // inputs list.
            var free_inputs = inputs.AsEnumerable().Where(x => x.gate_id == 0);

            // A combo is shown only for a direction the gate allows; a hidden combo is not
            // refilled and keeps its previous items.
            pa_combo_in.Visible = gate.dir.HasFlag(direction.entry);
            if (gate.dir.HasFlag(direction.entry))
            {
                common.Clear(cb_combo_in);
                int ID_in = 0;
                common.AddComboElement(cb_combo_in, "Non assegnato", 0);
                var linked_in = inputs.FirstOrDefault(x => x.gate_id == gate.id && x.dir == direction.entry);
                if (linked_in != null)
                {
                    string txt = linked_in.sensor.ToString() + " su " + linked_in.dev.name;
                    common.AddComboElement(cb_combo_in, txt, linked_in.id);
                    ID_in = linked_in.id;
                }
                foreach (var item in free_inputs)
                {
                    string txt = item.sensor.ToString() + " su " + item.dev.name;
                    common.AddComboElement(cb_combo_in, txt, item.id);
                }
                // With no linked input, ID_in stays 0 and 'Non assegnato' is selected.
                common.SelectComboElement(cb_combo_in, ID_in);
            }

            pa_combo_out.Visible = gate.dir.HasFlag(direction.exit);
            if (gate.dir.HasFlag(direction.exit))
            {
                common.Clear(cb_combo_out);
                int ID_out = 0;
                common.AddComboElement(cb_combo_out, "Non assegnato", 0);
                var linked_out = inputs.FirstOrDefault(x => x.gate_id == gate.id && x.dir == direction.exit);
                if (linked_out != null)
                {
                    string txt = linked_out.sensor.ToString() + " su " + linked_out.dev.name;
                    common.AddComboElement(cb_combo_out, txt, linked_out.id);
                    ID_out = linked_out.id;
                }
                foreach (var item in free_inputs)
                {
                    string txt = item.sensor.ToString() + " su " + item.dev.name;
                    common.AddComboElement(cb_combo_out, txt, item.id);
                }
                common.SelectComboElement(cb_combo_out, ID_out);
            }
            cb_combo_in.SelectedIndexChanged += SaveSensorSelected;
            cb_combo_out.SelectedIndexChanged += SaveSensorSelected;
            flp_combo.Visible = true;
            // The note is shown while at least one sensor combo is.
            la_gate_combo_note.Visible = pa_combo_in.Visible || pa_combo_out.Visible;
        }

        /// <summary>
        /// Runs when the user picks a sensor. It first frees any input linked to this gate in the
        /// combo's direction, then links the chosen input if its value is above 0; choosing 'Non
        /// assegnato' (0) only frees. Example: gate 5 had input 12 as entry and the user picks 15;
        /// input 12 gets gate 0 and direction 0, and input 15 gets gate 5 and entry. The combos are
        /// then rebuilt, so 12 reappears among the free inputs.
        /// </summary>
        public void SaveSensorSelected(object sender, EventArgs e)
        {
            sp_gate gate = (sp_gate)pa_gate_selected.Tag;
            ComboBox cb = (ComboBox)sender;

            direction dir = cb == cb_combo_in ? direction.entry : direction.exit;
            int id_input_sel = (int)cb.SelectedValue;

            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                // Clearing first keeps at most one input per gate and direction; without it,
                // picking a new sensor would leave the old one linked too.
                string sql = "UPDATE Inputs SET in_gate_id = 0, in_direction = 0 WHERE in_gate_id = @gate AND in_direction = @dir";
                sqlite.Execute(scn, sql, gate.id, dir);

                if (id_input_sel > 0)
                {
                    sql = "UPDATE Inputs SET in_gate_id = @gate, in_direction = @dir WHERE in_id = @id";
                    sqlite.Execute(scn, sql, gate.id, dir, id_input_sel);
                }

                APP.force_update_combos = true;
                popola_gate_combo(scn, gate);
            }
        }

        /// <summary>
        /// Shows the input counts for the chosen type: 4 and 4 for the second combo type, and 2 and
        /// 2 for any other. The two boxes are disabled in the layout, so the type is their only
        /// source. It then enables Save and Undo like any other device edit.
        /// </summary>
        private void cb_device_changes(object sender, EventArgs e)
        {
            device_type type = (device_type)cb_device_type.SelectedValue;
            if (type == device_type.CydaTia_tcw241)
            {
                nud_device_analog.Value = 4;
                nud_device_digital.Value = 4;
            }
            else
            {
                nud_device_analog.Value = 2;
                nud_device_digital.Value = 2;
            }
            if (!bu_device_save.Enabled) bu_device_save.Enabled = true;
            if (!bu_device_undo.Enabled) bu_device_undo.Enabled = true;
        }

        /// <summary>
        /// Shared by the device fields; any change, including one made in code, enables Save and
        /// Undo.
        /// </summary>
        private void device_changes(object sender, EventArgs e)
        {
            if (!bu_device_save.Enabled) bu_device_save.Enabled = true;
            if (!bu_device_undo.Enabled) bu_device_undo.Enabled = true;
        }

        /// <summary>
        /// Gate counterpart of device_changes.
        /// </summary>
        private void gate_changes(object sender, EventArgs e)
        {
            if (!bu_gate_save.Enabled) bu_gate_save.Enabled = true;
            if (!bu_gate_undo.Enabled) bu_gate_undo.Enabled = true;
        }
        /// <summary>
        /// Area counterpart of device_changes.
        /// </summary>
        private void area_changes(object sender, EventArgs e)
        {
            if (!bu_area_save.Enabled) bu_area_save.Enabled = true;
            if (!bu_area_undo.Enabled) bu_area_undo.Enabled = true;
        }

        /// <summary>
        /// Creates the timer that calls CheckIfMustReset on every monitor, first after 500 ms and
        /// then every 10 seconds (1000 * 10 ms). The callbacks run on thread-pool threads, not on
        /// the UI thread.
        /// </summary>
        public void start_daily_timer()
        {
            APP.SwitchDayTimer = new System.Threading.Timer(x =>
            {
                foreach (GateController gc in APP.monitors)
                {
                    gc.CheckIfMustReset();
                }
            }, null, 500, 1000 * 10);
        }

        /// <summary>
        /// Disposes the timer and clears the field; does nothing when no timer exists.
        /// </summary>
        public void stop_daily_timer()
        {
            if (APP.SwitchDayTimer != null)
            {
                APP.SwitchDayTimer.Dispose();
                APP.SwitchDayTimer = null;
            }
        }
        /// <summary>
        /// Only the day timer is stopped on close; the listener is a background thread and ends
        /// with the process.
        /// </summary>
        private void FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            stop_daily_timer();
        }

        #endregion

        #region AREAS TAB
        /// <summary>
        /// Create mode for an area, with monitor on, daily reset on, auto-start and stored counter
        /// off, and a maximum of 10. The gate boxes are hidden because the new area has no stored
        /// row to attach gates to yet.
        /// </summary>
        private void bu_area_add_Click(object sender, EventArgs e)
        {
            lv_areas.Enabled = false;
            bu_area_del.Visible = false;
            flp_areas.Enabled = false;
            pa_area_selected.Tag = new sp_area();
            tb_area_name.Text = "Nuova area";
            cb_area_monitor.Checked = true;
            cb_area_startup_auto.Checked = false;
            cb_area_daily_reset.Checked = true;
            cb_area_store_counter.Checked = false;
            NUD_area_Max.Value = 10;
            pa_area_selected.Visible = true;
            flp_area_gates.Visible = false;
            bu_area_save.Enabled = true;
            bu_area_undo.Enabled = true;
            tb_area_name.SelectAll();
            tb_area_name.Focus();
        }

        /// <summary>
        /// Copies the panel into the sp_area held in Tag, saves it and rebuilds the list, marking
        /// area.id as read after save.
        /// </summary>
        private void bu_area_save_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                sp_area area = (sp_area)pa_area_selected.Tag;
                area.name = tb_area_name.Text.Trim();
                area.monitor = cb_area_monitor.Checked;
                area.daily_reset = cb_area_daily_reset.Checked;
                area.autostart = cb_area_startup_auto.Checked;
                area.store_counter = cb_area_store_counter.Checked;
                area.max_clients = (int)NUD_area_Max.Value;

                area.save(scn);
                popola_areas(scn, area.id);
            }
        }

        /// <summary>
        /// Undo reloads from the database through the same path the tab switch uses.
        /// </summary>
        private void bu_area_undo_Click(object sender, EventArgs e)
        {
            prepare_area_tab();
        }

        /// <summary>
        /// Unlocks the list and reloads the single selected area, or hides the panel and Delete
        /// when no single item is selected.
        /// </summary>
        private void prepare_area_tab()
        {
            lv_areas.Enabled = true;
            flp_areas.Enabled = true;

            if (lv_areas.SelectedItems.Count == 1)
            {
                int id_area = int.Parse(lv_areas.SelectedItems[0].Name);
                popola_pa_area_sel(id_area);
            }
            else
            {
                pa_area_selected.Visible = false;
                bu_area_del.Visible = false;
            }
        }

        /// <summary>
        /// Deletes the area held in Tag after confirmation; as with gates, the saved selection then
        /// matches no row.
        /// </summary>
        private void bu_area_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Rimuovere l'area selezionata?", "Conferma rimozione area", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                sp_area area = (sp_area)pa_area_selected.Tag;
                area.delete(scn);
                pa_area_selected.Tag = null;
                int sel_id = lv_areas.SelectedItems.Count == 1 ? lv_areas.SelectedItems[0].Name.ToInt() : 0;
                popola_areas(scn, sel_id);
            }
        }

        /// <summary>
        /// Like the gate list, but it also hides the gate boxes when no single area is selected.
        /// </summary>
        private void lv_areas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_areas.SelectedItems.Count == 1)
            {
                int id_area = int.Parse(lv_areas.SelectedItems[0].Name);
                popola_pa_area_sel(id_area);
            }
            else
            {
                pa_area_selected.Visible = false;
                flp_area_gates.Visible = false;
            }
        }

        private void popola_pa_area_sel(int id_sel)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_pa_area_sel(scn, id_sel);
            }
        }

        /// <summary>
        /// Loads the area through the sp_area constructor and fills the panel. It switches off Save
        /// and Undo, which the setters enabled, then builds the gate boxes and the add-gate combo
        /// before showing them.
        /// </summary>
        private void popola_pa_area_sel(SQLiteConnection cn, int id_sel)
        {
            bu_area_del.Visible = true;
            pa_area_selected.Visible = true;
            sp_area area = new sp_area(cn, id_sel, false);

            pa_area_selected.Tag = area;
            tb_area_name.Text = area.name;
            cb_area_monitor.Checked = area.monitor;
            cb_area_daily_reset.Checked = area.daily_reset;
            cb_area_startup_auto.Checked = area.autostart;
            cb_area_store_counter.Checked = area.store_counter;
            NUD_area_Max.Value = area.max_clients;

            bu_area_save.Enabled = false;
            bu_area_undo.Enabled = false;

            popola_area_gates(cn, area);

            flp_area_gates.Visible = true;
        }

        void popola_area_gates(sp_area area)
        {
            using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
            {
                popola_area_gates(scn, area);
            }
        }

        /// <summary>
        /// Reloads area.gates first because both builders below read it: the combo offers gates not
        /// in it, and the boxes show the gates in it.
        /// </summary>
        void popola_area_gates(SQLiteConnection cn, sp_area area)
        {
            area.load_gates(cn);
            populate_flp_area_gates_combo(cn, area);
            populate_flp_area_gates(area);
        }

        /// <summary>
        /// Replaces every gate box with one AreaGateBox per linked gate, its default name suffixed
        /// with ag_id. A box's BoxDeleted rebuilds the combo and boxes from the database, which
        /// also removes and disposes the box that raised it.
        /// </summary>
        void populate_flp_area_gates(sp_area area)
        {
            clear_flp_area_gates();
            foreach (var ag in area.gates)
            {
                CydaTia.Controls.AreaGateBox agBox = new CydaTia.Controls.AreaGateBox();
                agBox.Name += ag.ag_id.ToString();
                agBox.populate(ag);
                agBox.BoxDeleted += (s, e) =>
                {
                    popola_area_gates(area);
                };
                flp_area_gates.Controls.Add(agBox);
            }
        }

        void populate_flp_area_gates_combo(SQLiteConnection cn, sp_area area)
        {
            // Example: gates 1, 2 and 3 exist and the area holds 2, so the combo offers 1 and 3.
            List<sp_gate> gates = APP.GetGates(cn).Where(x => area.gates.Any(g => g.id == x.id) == false).ToList();
            populate_flp_area_gates_combo(gates);
        }

        /// <summary>
        /// SelectedIndex -1 leaves no gate chosen, so the add button stays off until a user choice.
        /// The combo is disabled when every gate is already linked.
        /// </summary>
        void populate_flp_area_gates_combo(List<sp_gate> gates)
        {
            common.Clear(cbox_area_gates);
            cbox_area_gates.DataSource = gates;
            cbox_area_gates.ValueMember = nameof(sp_gate.id);
            cbox_area_gates.DisplayMember = nameof(sp_gate.name);
            cbox_area_gates.SelectedIndex = -1;
            bu_area_add_gate.Enabled = false;
            cbox_area_gates.Enabled = cbox_area_gates.Items.Count > 0;
            cbox_area_gates.AutoResizeComboBoxDropDown();
        }

        /// <summary>
        /// Collects the controls first and removes them afterwards, since removing while iterating
        /// Controls would change the collection mid-loop. The add-gate panel is kept, and every
        /// removed box is disposed.
        /// </summary>
        void clear_flp_area_gates()
        {
            List<Control> ctrToDel = new List<Control>();
            foreach (Control ctr in flp_area_gates.Controls)
            {
                if (ctr.Name != pa_area_add_gate.Name)
                {
                    ctrToDel.Add(ctr);
                }
            }
            foreach (Control ctrDel in ctrToDel)
            {
                flp_area_gates.Controls.Remove(ctrDel);
                ctrDel.Dispose();
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when DataSource or
        /// SelectedIndex is set in code, so a rebuild never enables the button.
        /// </summary>
        private void cbox_area_gates_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bu_area_add_gate.Enabled = cbox_area_gates.SelectedValue != null && (int)cbox_area_gates.SelectedValue > 0;
        }

        /// <summary>
        /// Links the chosen gate to the area in Tag, then reloads the area's gates and rebuilds the
        /// combo and boxes on one connection; the gate just added drops out of the combo.
        /// </summary>
        private void bu_area_add_gate_Click(object sender, EventArgs e)
        {
            if (cbox_area_gates.SelectedValue != null)
            {
                sp_gate gate = (sp_gate)cbox_area_gates.SelectedItem;
                sp_area area = (sp_area)pa_area_selected.Tag;
                sp_area_gate gar = new sp_area_gate(gate, area);

                using (SQLiteConnection scn = ToolKit.sqlite.NewCN())
                {
                    gar.save(scn);
                    area.load_gates(scn);
                    populate_flp_area_gates_combo(scn, area);
                    populate_flp_area_gates(area);
                }
            }
            else
            {
                bu_area_add_gate.Enabled = false;
            }
        }

        #endregion
    }
}
