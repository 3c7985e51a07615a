/*
 * Drives the counting rules without the network. Each test saves a device, gates and areas through
 * Config, builds the monitors and marks the wanted controllers started. It then feeds batches of
 * snmp_event items for the device's address into counter_handler, runs one manage_events pass per
 * batch and checks each GateController's counter after it. Events are matched to a device by its
 * IP, so each test uses its own loopback address to keep its events away from other tests'
 * devices.
 */
using System;
using System.Net;
using Xunit;

namespace CydaTia.Tests
{
    /// <summary>
    /// The counting rules of counter_handler and sp_gate_manager: events go in through
    /// counter_handler.add and are handled by manage_events, as the handler thread's loop does (here
    /// on the UI thread, which owns the log box that it writes to).
    /// </summary>
    [Collection("app")]
    public class CountingTests
    {
        readonly AppFixture app;
        public CountingTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Queues one event per input, all stamped with time and coming from ip on port 161, then
        /// runs a single manage_events pass. main.stop_handler is static state shared by every test
        /// in the collection, so it is cleared before each pass.
        /// </summary>
        void Events(string ip, DateTime time, params device_input[] inputs)
        {
            foreach (device_input i in inputs)
                APP.handler.add(new snmp_event(i, 0, time, new IPEndPoint(IPAddress.Parse(ip), 161)));
            main.stop_handler = false;
            app.Ui(APP.handler.manage_events);
        }

        void Events(string ip, params device_input[] inputs) { Events(ip, DateTime.Now, inputs); }

        /// <summary>
        /// These match Config.Gate's wiring: DigInput_1 is the entry sensor and DigInput_2 the exit
        /// sensor.
        /// </summary>
        const device_input IN = device_input.DigInput_1, OUT = device_input.DigInput_2;

        [Fact]
        public void TwoWayGatePairsEventsAndDropsDecayedOnes()
        {
            sp_device dev = Config.Device("127.0.0.20");
            sp_area area = Config.Area("Area pairs", 10, (Config.Gate(dev, direction.entry | direction.exit), false));
            GateController gc = Config.Monitors(app, area)[0];
            // Set directly instead of pressing start, so no listener or relay device is needed; a
            // controller left unstarted does not count.
            gc.started = true;

            // An IN followed by an OUT adds one, so two pairs give 2. The reverse order, OUT then
            // IN, takes one away, giving 1.
            Events("127.0.0.20", IN, OUT, IN, OUT);
            Assert.Equal(2, gc.counter);
            Events("127.0.0.20", OUT, IN);
            Assert.Equal(1, gc.counter);
            Events("127.0.0.20", IN);           // unpaired: waits
            Assert.Equal(1, gc.counter);
            Events("127.0.0.20", OUT);
            Assert.Equal(2, gc.counter);

            // Stamped 10 s back, past the default decay of 3 s, so it is dropped. The OUT that
            // follows waits alone and the counter stays 2.
            Events("127.0.0.20", DateTime.Now.AddSeconds(-10), IN);   // older than the decay of 3 s
            Events("127.0.0.20", OUT);
            Assert.Equal(2, gc.counter);
            Events("127.0.0.20", IN);           // pairs with the waiting out
            Assert.Equal(1, gc.counter);
        }

        [Fact]
        public void OneWayGatesCountEachEventReverseFlipsAndStoppedAreasStay()
        {
            sp_device dev = Config.Device("127.0.0.21");
            sp_gate entry = Config.Gate(dev, direction.entry), exit = Config.Gate(dev, direction.exit);
            sp_area both = Config.Area("Area one way", 10, (entry, false), (exit, false));
            sp_area reversed = Config.Area("Area reversed", 10, (entry, true));
            sp_area stopped = Config.Area("Area stopped", 10, (entry, false));
            GateController[] gc = Config.Monitors(app, both, reversed, stopped);
            // The entry gate belongs to all three areas, so each IN reaches every one of them. The
            // reversed area counts 5 - 3 = 2, the plain one 3, and the unstarted one stays 0.
            gc[0].started = gc[1].started = true;
            gc[1].counter = 5;

            Events("127.0.0.21", IN, IN, IN);
            Assert.Equal(3, gc[0].counter);
            Assert.Equal(2, gc[1].counter);
            Assert.Equal(0, gc[2].counter);
            Events("127.0.0.21", OUT);
            Assert.Equal(2, gc[0].counter);
        }
    }
}
