/*
 * Exercises a GateController's buttons, relay commands, day change and restart through the real
 * form. RelayListener binds port 80 on a device's loopback address and queues the path of each
 * HTTP request, so a test can read in order which relay command the controller sent to which
 * device. Button handlers are invoked by name on the UI thread, and the saved counter is read back
 * from the Areas table.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ToolKit;
using Xunit;

namespace CydaTia.Tests
{
    /// <summary>
    /// The relay command port of an I/O module on a loopback address: records each request line.
    /// </summary>
    class RelayListener : IDisposable
    {
        readonly TcpListener tcp;
        /// <summary>
        /// Filled by the accept thread and drained by Next or TryTake from the test thread.
        /// </summary>
        public readonly BlockingCollection<string> commands = new BlockingCollection<string>();

        public RelayListener(string ip)
        {
            // Each listener binds port 80 on its own address, so every device in a test needs a
            // distinct loopback address.
            tcp = new TcpListener(IPAddress.Parse(ip), 80);
            tcp.Start();
            new Thread(() =>
            {
                try
                {
                    // Serves one connection at a time. Stop in Dispose makes AcceptTcpClient
                    // throw, and the catch then ends the thread.
                    while (true)
                        using (TcpClient c = tcp.AcceptTcpClient())
                        using (var s = c.GetStream())
                        {
                            var r = new StreamReader(s);
                            // Request line "GET path HTTP/1.1": item 1 is the path with its query
                            // string, the part compared with ON and OFF.
                            commands.Add(r.ReadLine().Split(' ')[1]);
                            // Reads the headers up to the blank line, so the reply goes out only
                            // after the whole request is in.
                            while (r.ReadLine() != "") { }
                            byte[] ok = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            s.Write(ok, 0, ok.Length);
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public string Next()
        {
            // Waits up to 5 s and returns null on timeout, so a missing command fails the
            // assertion instead of blocking.
            return commands.TryTake(out string cmd, 5000) ? cmd : null;
        }

        public void Dispose() { tcp.Stop(); }
    }

    [Collection("app")]
    public class MonitorTests
    {
        readonly AppFixture app;
        public MonitorTests(AppFixture app) { this.app = app; }

        const string ON = "/status.xml?a=admin:admin&r1=1&r2=1", OFF = "/status.xml?a=admin:admin&r1=0&r2=0";

        /// <summary>
        /// Label text in the form "counter / max".
        /// </summary>
        string Shown(GateController gc) { return app.Ui(() => AppFixture.Field<Label>(gc, "La_count").Text); }

        void Press(GateController gc, string button, string input = null)
        {
            // The typed text that the set button's handler reads is stored in app.input before the
            // click.
            if (input != null) app.input = input;
            app.Ui(() => AppFixture.Invoke(gc, button));
        }

        int Saved(sp_area a)
        {
            // Reads the stored counter straight from the table, to check what the buttons
            // persisted.
            using (var cn = sqlite.NewCN()) return sqlite.Scalar<int>(cn, "SELECT area_last_counter FROM Areas WHERE area_id = @id", a.id);
        }

        void Listen() { Config.Listen(app); }

        [Fact]
        public void MonitorButtonsChangeCountAndSwitchRelays()
        {
            sp_device dev = Config.Device("127.0.0.30");
            sp_area area = Config.Area("Area semaforo", 2, (Config.Gate(dev, direction.entry), false));
            GateController gc = Config.Monitors(app, area)[0];
            app.Ui(() => AppFixture.Invoke(gc, "GateController_Load"));
            Assert.Equal("Area semaforo", app.Ui(() => AppFixture.Field<Label>(gc, "la_area_name").Text));
            using (var device = new RelayListener("127.0.0.30"))
            {
                // Refused while the trap listener is stopped: started stays false and no relay
                // command is queued.
                Press(gc, "bu_monitor_start_Click");     // only while the listener runs
                Assert.False(gc.started);
                Listen();
                Press(gc, "bu_monitor_start_Click");
                // At start, counter 0 is below the maximum of 2, so the relays are switched off
                // and the panel turns PaleGreen.
                Assert.Equal(OFF, device.Next());
                Assert.Equal(Color.PaleGreen, app.Ui(() => gc.BackColor));

                Press(gc, "bu_increase_Click");
                Assert.Equal("1 / 2", Shown(gc));
                Press(gc, "bu_increase_Click");
                // The second increase reaches the maximum of 2, which switches the relays on,
                // turns the panel Tomato and saves 2.
                Assert.Equal(ON, device.Next());
                Assert.Equal(Color.Tomato, app.Ui(() => gc.BackColor));
                Assert.Equal("2 / 2", Shown(gc));
                Assert.Equal(2, Saved(area));
                Press(gc, "bu_decrease_Click");
                // Dropping from 2 to 1 goes below the maximum, so the relays go off again.
                Assert.Equal(OFF, device.Next());
                Press(gc, "bu_set_Click", "abc");
                // Non-numeric text leaves the counter at 1. It also sends no command, otherwise
                // the next Next would not return the ON caused by the 7.
                Assert.Equal(1, gc.counter);
                Press(gc, "bu_set_Click", "7");
                Assert.Equal(ON, device.Next());
                // A value of 7 is accepted above the maximum of 2 and switches the relays on.
                Assert.Equal("7 / 2", Shown(gc));
                Press(gc, "bu_reset_Click");
                Assert.Equal(OFF, device.Next());
                Assert.Equal(0, Saved(area));

                // an area edited while running updates its controller
                app.Ui(() => app.Call("popola_areas", area.id));
                // Renamed and given a maximum of 4 while the controller runs.
                app.Ui(() => { app.Get<TextBox>("tb_area_name").Text = "Area rinominata"; app.Get<NumericUpDown>("NUD_area_Max").Value = 4; });
                app.Click("bu_area_save_Click");
                // The controller picks up the change on its own, so the label is polled.
                Assert.True(app.Wait(() => AppFixture.Field<Label>(gc, "la_area_name").Text == "Area rinominata"));
                Assert.Equal("0 / 4", Shown(gc));

                Press(gc, "bu_monitor_stop_Click");
                Assert.Equal(Color.Transparent, app.Ui(() => gc.BackColor));
                Press(gc, "bu_increase_Click");
                // Once stopped, a count change sends no relay command within 500 ms.
                Assert.False(device.commands.TryTake(out _, 500));
                // Stops the listener, so later tests can start it on a new port.
                app.Click("bu_stop_Click");
            }
        }

        [Theory]
        [InlineData("999999", 999999)]
        [InlineData("1000000", 0)]
        public void CorrectedCounterStaysWithinBounds(string input, int expected)
        {
            // A new area starts at 0. 999999 is accepted, while 1000000 is refused and leaves 0;
            // reset and then decrease show the counter never goes below 0.
            GateController gc = Config.Monitors(app, Config.Area("Area limiti", 10))[0];
            Press(gc, "bu_set_Click", input);
            Assert.Equal(expected, gc.counter);
            Press(gc, "bu_reset_Click");
            Press(gc, "bu_decrease_Click");
            Assert.Equal(0, gc.counter);
        }

        [Fact]
        public void RelaysGoToEntryGatesTakingTheExitLinkOfReversedOnes()
        {
            sp_device a = Config.Device("127.0.0.31"), b = Config.Device("127.0.0.32"), c = Config.Device("127.0.0.33");
            // Gate a is a plain entry, b a reversed exit and c a reversed entry. The relays go to
            // a and b, and c gets nothing.
            sp_area area = Config.Area("Area invertita", 1,
                (Config.Gate(a, direction.entry), false), (Config.Gate(b, direction.exit), true), (Config.Gate(c, direction.entry), true));
            GateController gc = Config.Monitors(app, area)[0];
            // Set equal to the maximum of 1, so starting switches the relays on and one decrease
            // switches them off.
            gc.counter = 1;
            using (var da = new RelayListener("127.0.0.31"))
            using (var db = new RelayListener("127.0.0.32"))
            using (var dc = new RelayListener("127.0.0.33"))
            {
                Listen();
                Press(gc, "bu_monitor_start_Click");
                Assert.Equal(ON, da.Next());
                Assert.Equal(ON, db.Next());
                Press(gc, "bu_decrease_Click");
                Assert.Equal(OFF, da.Next());
                Assert.Equal(OFF, db.Next());
                Assert.Empty(dc.commands);
                app.Click("bu_stop_Click");
            }
        }

        [Fact]
        public void DayChangeResetsOnlyWithDailyReset()
        {
            sp_area reset = Config.Area("Area giorno", 10), keep = Config.Area("Area sempre", 10);
            // Saved before Monitors builds the controllers from the stored areas.
            keep.daily_reset = false;
            using (var cn = sqlite.NewCN()) keep.save(cn);
            GateController[] gc = Config.Monitors(app, reset, keep);
            foreach (GateController m in gc)
            {
                m.counter = 5;
                // Moved back one day, so the controllers' own day check finds a change.
                m.area.current_day = DateTime.Today.AddDays(-1);
            }
            // The controllers make the switch by themselves, so the test polls for up to 12 s.
            Assert.True(app.Wait(() => gc.All(m => m.area.current_day == DateTime.Today), 12000));
            Assert.Equal(0, gc[0].counter);
            Assert.Equal(5, gc[1].counter);
        }

        /// <summary>
        /// Cases: stored and reset daily, same day, keeps 7; stored and reset daily, day before,
        /// gives 0; stored without daily reset, day before, keeps 7; not stored gives 0.
        /// </summary>
        [Theory]
        [InlineData(true, true, 0, 7)]
        [InlineData(true, true, -1, 0)]
        [InlineData(true, false, -1, 7)]
        [InlineData(false, false, 0, 0)]
        public void RestartKeepsTheDaysCountOnlyWithStoreCounter(bool store, bool daily, int day, int expected)
        {
            sp_area a = Config.Area("Area riavvio", 10);
            a.store_counter = store;
            a.daily_reset = daily;
            using (var cn = sqlite.NewCN()) a.save(cn);
            // Writes the counter and day directly with an offset of day days, in the yyyy-MM-dd
            // form used by the table.
            sqlite.Execute("UPDATE Areas SET area_last_counter = 7, area_current_day = @d WHERE area_id = @id", DateTime.Today.AddDays(day).ToString("yyyy-MM-dd"), a.id);

            // as FMain's Load and the controller's own Load do at a start
            GateController gc = Config.Monitors(app, a)[0];
            // Runs in the start order: restore the counter, apply the day rule, then load the
            // controller.
            app.Ui(() => { gc.RestoreCounter(); gc.UpdateCurrentDay(); AppFixture.Invoke(gc, "GateController_Load"); });
            Assert.Equal(expected, gc.counter);
            // The label is checked only for a positive count.
            if (expected > 0) Assert.Equal(expected + " / 10", Shown(gc));
        }
    }
}
