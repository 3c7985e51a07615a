using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using ToolKit;


namespace CydaTia
{
    #region SP DEVICE

    // tipi di dispositivo
    public enum device_type : int
    {
        CydaTia_tcw122b = 1,   // ACCESS CONTROLL_SERIAL CONNECTOR
        CydaTia_tcw241 = 2,       // IO CONTROLL_MODULE
    }

    // singolo segnale di input
    public enum device_input : int
    {
        DigInput_1 = 1,
        DigInput_2 = 2,
        DigInput_3 = 3,
        DigInput_4 = 4
    }

    // direzione di transito
    [Flags]
    public enum direction : short
    {
        /// <summary>
        /// Flags: entry | exit (3) marks a gate used in both directions.
        /// </summary>
        none = 0,
        entry = 1,
        exit = 2
    }

    // wrapper per un dispositivo input collegato a punto di controllo transito
    public class sp_input
    {
        public int id;                      // id univoco
        public sp_device dev;         // dispositivo del quale è un ingresso
        public int gate_id;                // gate al quale è collegato
        public direction dir;             // direzione
        public device_input sensor;     // Id segnale di input

        public sp_input(int _id, sp_device _dev, device_input _sensor)
        {
            init_input(_id, _dev, _sensor);
        }
        /// <summary>
        /// Only gate.id is kept here; sp_link keeps the gate object itself.
        /// </summary>
        public sp_input(int _id, sp_gate gate, sp_device _dev, direction _dir, device_input _sensor)
        {
            init_input(_id, _dev, _sensor, _dir, gate.id);
        }
        public sp_input(int _id, int _gate_id, sp_device _dev, direction _dir, device_input _sensor)
        {
            init_input(_id, _dev, _sensor, _dir, _gate_id);
        }

        /// <summary>
        /// Defaults leave the input unlinked: no direction and gate id 0.
        /// </summary>
        private void init_input(int _id, sp_device _dev, device_input _sensor, direction _dir = direction.none, int _gate_id = 0)
        {
            id = _id;
            dev = _dev;
            sensor = _sensor;
            dir = _dir;
            gate_id = _gate_id;
        }

        public void save()
        {
            using (var cn = sqlite.NewCN()) { save(cn); }
        }
        public void save(SQLiteConnection cn)
        {
            // An id of 0 means not yet stored. The insert returns the new row id, and the object
            // adopts it.
            if (id == 0)
            {
                id = sqlite.Execute_ReturnInsert(cn,
                        @"INSERT INTO Inputs (in_dev_id, in_gate_id, in_direction) VALUES (@dev_id, @gate_id, @dir)"
                        , dev.id, gate_id, dir);
            }
            else
            {
                sqlite.Execute(cn, @"UPDATE Inputs SET in_dev_id = @dev_id, in_gate_id = @gate_id, in_direction = @dir WHERE in_id = @id"
                    , dev.id, gate_id, dir, id);

                // Only updates and deletes raise the refresh flag; a fresh insert does not.
                APP.force_update_combos = true;
            }
        }

        public void delete()
        {
            using (var cn = sqlite.NewCN()) { delete(cn); }
        }
        public void delete(SQLiteConnection cn)
        {
            // Ids of 0 or below have no row. After deleting, id returns to 0, so a later save
            // inserts again.
            if (id > 0)
            {
                sqlite.Execute(cn, "DELETE FROM Inputs WHERE in_id = @id", this.id);

                id = 0;
                APP.force_update_combos = true;
            }
        }

    }
    public class sp_link : sp_input
    {
        public sp_gate gate;

        public sp_link(int _id, sp_gate _gate, sp_device _dev, direction _dir, device_input _sensor)
            : base(_id, _gate, _dev, _dir, _sensor)
        {
            gate = _gate;
        }
        public sp_link(sp_input _input, sp_gate _gate)
            : base(_input.id, _gate, _input.dev, _input.dir, _input.sensor)
        {
            gate = _gate;
        }
    }

    // record evento SNMP
    public class snmp_event
    {
        public int id;                              // Id univoco dell'evento
        public device_input type;       // ingresso del dispositivo
        public int value;                          // valore
        public DateTime time;                // data/ora dell'evento
        public IPEndPoint inep;                    // sorgente dell'evento
        public sp_link link;   // input collegato al dispositivo e ad un gate
        public snmp_event(device_input _type, int _value, DateTime _time, IPEndPoint _inep = null)
        {
            type = _type;
            value = _value;
            time = _time;
            inep = _inep;
            link = null;
        }
    }

    public class counter_handler
    {
        int _id;                    // internal counter
        /// <summary>
        /// Every read increments the counter, so each access yields a new id starting at 1.
        /// </summary>
        public int id { get { _id++; return _id; } }         // id counter for event

        List<snmp_event> events;    // insieme di eventi in memoria
        public Queue<snmp_event> queue;     // coda eventi in input
        Thread handler;             // thread del gestore della coda
        TextBox tblogs;             // per scrittura dei log

        public bool is_running;     // identifica se il thread è in esecuzione
        /// <summary>
        /// The handler thread waits a fixed 500 ms per loop and does not read this value.
        /// </summary>
        public int loop_delay = 250;// millisecondi di attesa tra due loop di coda

        public counter_handler()
        {
            tblogs = main.tblogs;
            events = new List<snmp_event>();
            queue = new Queue<snmp_event>();
        }

        public void start()
        {
            // The stop flag is shared through main, so all handlers stop together.
            main.stop_handler = false;
            is_running = true;

            if (handler == null)
            {
                APP.force_update_combos = true;
                handler = new Thread(x =>
                {
                    bool first = true;      // dopo la prima iterazione avviamo tutti i monitor
                    while (!main.stop_handler)
                    {
                        // delay
                        DateTime dt_until = DateTime.UtcNow.AddMilliseconds(500);
                        // This busy-waits and keeps a CPU core spinning for the whole delay.
                        SpinWait.SpinUntil(() => { return DateTime.UtcNow > dt_until; });


                        if (APP.force_update_combos)
                            APP.RefreshLinks();

                        // Monitors are auto-started only after the first refresh of links.
                        if (first)
                        {
                            foreach (GateController m in APP.monitors)
                                m.AutoStart();
                            first = false;
                        }

                        manage_events();
                    }

                    // Monitors are stopped on the handler thread once the loop ends. stop() waits
                    // for this through Join.
                    foreach (GateController m in APP.monitors)
                        m.ForceStop();
                    is_running = false;
                });
                handler.IsBackground = true;
                handler.Start();
            }
        }
        public void stop()
        {
            main.stop_handler = true;
            // This throws if stop is called before start has created the thread.
            handler.Join();
            handler = null;
        }

        public bool add(snmp_event e)
        {
            device_input[] sensors_input = { device_input.DigInput_1, device_input.DigInput_2, device_input.DigInput_3, device_input.DigInput_4 };
            // Only value 0 on one of the four digital inputs is accepted. Everything else returns
            // false and is not queued.
            if (e.value == 0 && sensors_input.Contains(e.type))
            {
                e.id = id;
                queue.Enqueue(e);
                return true;
            }
            return false;
        }

        public void manage_events()
        {   // Se stiamo stoppando, l'handler non aggiorna nulla, termina subito
            if (main.stop_handler) return;
            try
            {
                // read event queue
                read_queue();

                // Allinea ogni gate agli snmp_link e rimuovi quelli non collegati
                if (events.Count > 0)
                {
                    // Without a delay argument, each event ages out against its own gate's decay,
                    // in seconds.
                    clear_events(ref events);

                    foreach (sp_gate_manager g in APP.gates)
                    {
                        // Events are moved to the matching gate. Events whose gate matches no
                        // manager stay in the list and age out on later passes.
                        g.events.AddRange(events.Where(x => x.link.gate_id == g.id));
                        events.RemoveAll(x => x.link.gate_id == g.id);
                    }
                }

                // Gestisci la screen-status di ogni gate
                foreach (sp_gate_manager g in APP.gates)
                {
                    if (g.events.Count > 0)
                    {
                        // Inside a gate, the gate's own decay is used for all its events.
                        clear_events(ref g.events, g.decay);

                        g.start();
                    }
                }
            }
            catch (Exception ex) { NewLine("{manage_events}" + ex.Message + Environment.NewLine + ex.StackTrace); }

        }

        private void clear_events(ref List<snmp_event> events, int delay = -1)
        {
            // An event is stale when it is older than now minus the decay. For example, with decay
            // 5 an event from 6 s ago is removed.
            if (events.Where(x => x.time < DateTime.Now.AddSeconds(delay < 0 ? -x.link.gate.decay : -delay)).ToList().Count > 0)
            {
                int cnt = events.RemoveAll(x => x.time < DateTime.Now.AddSeconds(delay < 0 ? -x.link.gate.decay : -delay));

                NewLine("*** [" + cnt.ToString() + "] decayed events cleared ***");
            }
        }

        private void read_queue()
        {
            while (queue.Count > 0)
            {
                snmp_event itm = queue.Dequeue();

                // ricerca dell'esistenza di un link attivo tra device e gate
                // riscontro del tipo di segnale di input
                sp_link slink = APP.links.FirstOrDefault(x => x.dev.ipaddress == itm.inep.Address.ToString() && x.gate_id > 0 && x.sensor == itm.type);
                if (slink != null)
                {
                    // collegamento dell'evento al link trovato
                    itm.link = slink;

                    // aggiungiamo l'evento alla lista di monitoraggio
                    events.Add(itm);
                }

            }
        }

        private void NewLine(params object[] text)
        {
            // From the handler thread the line is handed to the TextBox's own thread; BeginInvoke
            // does not wait, so stop() can Join the handler from the UI thread.
            foreach (object ob in text)
            {
                string line = string.Format("{0}: {1}{2}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), ob, Environment.NewLine);
                if (tblogs.InvokeRequired)
                    tblogs.BeginInvoke(new Action<string>(tblogs.AppendText), line);
                else
                    tblogs.AppendText(line);
            }
        }
    }
    #endregion

}
