/*
 * Sends real SNMP traps over UDP to the running listener and checks the log and the counters.
 * Config.Listen starts the listener on a free port and waits for its log line. Stop waits for the
 * disarm line, a re-enabled listen button and a stopped handler, so each test leaves the listener
 * off for the next. Traps are sent from loopback addresses, which the program matches to saved
 * devices by address and community.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ToolKit;
using Xunit;

namespace CydaTia.Tests
{
    [Collection("app")]
    public class TrapTests
    {
        readonly AppFixture app;
        public TrapTests(AppFixture app) { this.app = app; }

        string Log() { return Config.Log(app); }

        int Listen() { return Config.Listen(app); }

        void Stop()
        {
            app.Click("bu_stop_Click");
            Assert.True(app.Wait(() => Log().Contains("TRAP disarmed!")), Log());
            Assert.True(app.Ui(() => app.Get<Button>("bu_listen").Enabled));
            Assert.False(APP.handler.is_running);
        }

        [Fact]
        public void TrapsIntoRunningListenerCountAndStopIsClean()
        {
            sp_device dev = Config.Device("127.0.0.8");
            // Saved with no linked sensor, so the first trap reaches no gate.
            sp_gate gate = Config.Gate(dev, direction.entry, link: false);
            sp_area area = Config.Area("Area trap", 10, (gate, false));
            GateController gc = Config.Monitors(app, area)[0];

            // a port held by another program: logged, and Interrompi resets
            using (var busy = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                // The busy socket binds a free port with address reuse off, so the listener's bind
                // on the same port fails and logs the exception.
                busy.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                busy.Bind(new IPEndPoint(IPAddress.Any, 0));
                int busy_port = ((IPEndPoint)busy.LocalEndPoint).Port;
                app.Ui(() => app.Get<NumericUpDown>("NUD_port").Value = busy_port);
                app.Click("bu_listen_Click");
                Assert.True(app.Wait(() => Log().Contains("Exception Address already in use")), Log());
            }
            // Stopping after a failed bind still brings the form back to a startable state.
            Stop();

            // Interrompi with nothing received, then Avvia again on a new port
            Listen();
            Stop();
            int port = Listen();
            // The port in use is stored in the ini under trap_port.
            Assert.Equal(port.ToString(), ini.ReadValue("CydaTia", "trap_port", app.ini, ""));
            app.Ui(() => AppFixture.Invoke(gc, "bu_monitor_start_Click"));
            Assert.True(gc.started);

            // no sensor on the gate yet: logged, not counted; assigning one is picked up at once
            Config.Trap(2, "127.0.0.8", port);
            Assert.True(app.Wait(() => Log().Contains("Packet V2 DigInput_1, value = 0")));
            System.Threading.Thread.Sleep(1000);   // a handler loop passes over it
            // Linking sets force_update_combos. Once the program clears it, the new link is
            // loaded, and the counter still at 0 shows the earlier trap was not kept.
            Config.Link(gate, dev, device_input.DigInput_1, direction.entry);
            Assert.True(app.Wait(() => !APP.force_update_combos));
            Assert.Equal(0, gc.counter);
            Config.Trap(2, "127.0.0.8", port);
            Assert.True(app.Wait(() => gc.counter == 1));
            Assert.Contains("127.0.0.8:", Log());
            Assert.Contains("Packet V2 DigInput_1, value = 0", Log());
            Config.Trap(1, "127.0.0.8", port);   // the agent's uptime, not the date
            // A v1 trap counts the same way and brings the counter to 2.
            Assert.True(app.Wait(() => gc.counter == 2));
            Assert.Contains("Packet V1 DigInput_1, value = 0", Log());
            Stop();
        }

        [Fact]
        public void OnlyKnownSendersAndMappedZeroValuesCount()
        {
            sp_device dev = Config.Device("127.0.0.10", "secret");
            Config.Device("127.0.0.11", "public", enabled: false);
            sp_area area = Config.Area("Area senders", 10, (Config.Gate(dev, direction.entry), false));
            GateController gc = Config.Monitors(app, area)[0];
            int port = Listen();
            app.Ui(() => AppFixture.Invoke(gc, "bu_monitor_start_Click"));

            // Unknown, disabled or wrong-community senders are logged by address but not counted.
            Config.Trap(2, "127.0.0.12", port, community: "secret");   // unknown address
            Config.Trap(2, "127.0.0.11", port);                        // disabled device
            Config.Trap(1, "127.0.0.10", port);                        // wrong community
            Assert.True(app.Wait(() => Log().Contains("127.0.0.10") && Log().Contains("Packet V1 ignored, unknown device or community")));
            Assert.Contains("127.0.0.12", Log());
            Assert.Contains("127.0.0.11", Log());
            // A different OID and a non-zero value do not count either.
            Config.Trap(2, "127.0.0.10", port, oid: "1.3.6.1.4.1.38783.3.9.0", community: "secret");
            Config.Trap(2, "127.0.0.10", port, value: 1, community: "secret");
            Config.Trap(2, "127.0.0.10", port, oid: "1.3.6.1.4.1.38783.3.2.0", community: "secret");  // mapped, but DigInput_2 is not linked
            // not SNMP, a v1 header with no PDU, a v3 header: logged, and the listener goes on
            using (var u = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.10"), 0)))
                foreach (byte[] bad in new[] { new byte[] { 1, 2, 3 }, new byte[] { 0x30, 3, 2, 1, 0 }, new byte[] { 0x30, 3, 2, 1, 3 } })
                    u.Send(bad, bad.Length, "127.0.0.1", port);
            // Bad packets are logged and skipped, and the good trap below is still handled.
            Assert.True(app.Wait(() => Log().Contains(": Packet ignored, ")), Log());
            Config.Trap(2, "127.0.0.10", port, community: "secret");
            Assert.True(app.Wait(() => gc.counter == 1));
            // After a further 1.2 s the counter is still 1, so none of the rejected traps counted
            // late.
            System.Threading.Thread.Sleep(1200);
            Assert.Equal(1, gc.counter);
            Stop();
        }
    }
}
