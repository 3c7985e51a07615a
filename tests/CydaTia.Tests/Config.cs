using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ToolKit;

namespace CydaTia.Tests
{
    /// <summary>
    /// Devices, gates and areas saved through the program's own classes, for the counting tests.
    /// </summary>
    static class Config
    {
        public static sp_device Device(string ip, string community = "public", bool enabled = true)
        {
            sp_device d = new tcw122b_device { name = "Dev " + ip, ipaddress = ip, comkey = community, enabled = enabled };
            d.save();
            return d;
        }

        /// <summary>A gate whose entry is DigInput_1 and exit DigInput_2 of dev, as far as dir has them.</summary>
        public static sp_gate Gate(sp_device dev, direction dir, int decay = 3, bool link = true)
        {
            sp_gate g = new sp_gate { name = "Varco " + dev.ipaddress + " " + dir, dir = dir, decay = decay };
            g.save();
            if (link && dir.HasFlag(direction.entry)) Link(g, dev, device_input.DigInput_1, direction.entry);
            if (link && dir.HasFlag(direction.exit)) Link(g, dev, device_input.DigInput_2, direction.exit);
            return g;
        }

        /// <summary>What FMain.SaveSensorSelected writes for a chosen input.</summary>
        public static void Link(sp_gate g, sp_device dev, device_input sensor, direction dir)
        {
            sqlite.Execute("UPDATE Inputs SET in_gate_id = @gate, in_direction = @dir WHERE in_dev_id = @dev AND in_sensor = @sensor", g.id, dir, dev.id, sensor);
            APP.force_update_combos = true;
        }

        public static sp_area Area(string name, int max, params (sp_gate gate, bool reverse)[] gates)
        {
            sp_area a = new sp_area { name = name, max_clients = max };
            using (var cn = sqlite.NewCN())
            {
                a.save(cn);
                foreach (var g in gates)
                    new sp_area_gate(g.gate, a) { reverse = g.reverse }.save(cn);
            }
            return a;
        }

        /// <summary>The monitors as FMain's Load builds them, with the links refreshed; those of areas.</summary>
        public static GateController[] Monitors(AppFixture app, params sp_area[] areas)
        {
            return app.Ui(() =>
            {
                APP.monitors.Clear();
                APP.flp_monitors.Controls.Clear();
                APP.AddMonitors(true);
                AppFixture.CreateHandles(APP.flp_monitors);
                APP.RefreshLinks();
                return areas.Select(a => APP.monitors.Single(m => m.area.id == a.id)).ToArray();
            });
        }

        public static int FreePort()
        {
            using (var u = new UdpClient(0)) return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }

        public static string Log(AppFixture app) { return app.Ui(() => app.Get<TextBox>("TB_Logs").Text); }

        /// <summary>Avvia on a free port set on the Settings tab; returns once the listener is bound.</summary>
        public static int Listen(AppFixture app)
        {
            int port = FreePort();
            app.Ui(() => app.Get<NumericUpDown>("NUD_port").Value = port);
            app.Click("bu_listen_Click");
            Xunit.Assert.True(app.Wait(() => Log(app).Contains("Monitor started! Listening data on port " + port)));
            return port;
        }

        /// <summary>A real trap from Debian's snmptrap, sent from the loopback address from.</summary>
        public static void Trap(int version, string from, int port, string oid = "1.3.6.1.4.1.38783.3.1.0", int value = 0, string community = "public")
        {
            string target = "127.0.0.1:" + port;
            string args = version == 1
                ? $"-v 1 -c {community} --clientaddr={from} {target} 1.3.6.1.4.1.38783 {from} 6 1 '' {oid} i {value}"
                : $"-v 2c -c {community} --clientaddr={from} {target} '' 1.3.6.1.4.1.38783.0.1 {oid} i {value}";
            var psi = new ProcessStartInfo("snmptrap", args) { UseShellExecute = false, RedirectStandardError = true };
            psi.EnvironmentVariables["MIBS"] = "";
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception("snmptrap: " + err);
            }
        }
    }
}
