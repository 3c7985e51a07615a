/*
 * Extends a gate with its runtime parts: its entry and exit sensors, a list of pending sensor
 * events and the area gates it feeds. start() checks that each direction the gate has comes with a
 * sensor, then turns events into counter steps on the linked GateControllers. Sensors must be
 * assigned and load_linked_areas run first, or start() changes nothing.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ToolKit;

namespace CydaTia
{
	public class sp_gate_manager : sp_gate
	{
		public sp_input sensor_in;
		public sp_input sensor_out;
		public List<snmp_event> events;
		public List<sp_area_gate> linked_areas;

		public sp_gate_manager (): base()
		{
			this.events = new List<snmp_event>();
			this.linked_areas = new List<sp_area_gate>();
		}

		/// <summary>
		/// Copies only the stored gate fields; sensors start null and linked areas empty, to be set
		/// afterwards.
		/// </summary>
		public sp_gate_manager ( sp_gate gate)
		{
			events = new List<snmp_event>();
			linked_areas = new List<sp_area_gate>();

			this.id = gate.id;
			this.dir = gate.dir;
			this.decay = gate.decay;
			this.name = gate.name;
		}
		public void load_linked_areas( SQLiteConnection cn ) {
			linked_areas = new List<sp_area_gate>();
			if ( id > 0 ) {
				foreach ( DataRow dr in sqlite.FillDT( cn, "SELECT * FROM Area_Gates ag INNER JOIN Gates g ON ag.ag_gate_id = g.gate_id WHERE ag.ag_gate_id = @id", id ).Rows ) {
					linked_areas.Add( new sp_area_gate( dr ) );
				}
			}
		}
		private bool gate_valid {
			get {
				bool has_in = dir.HasFlag( direction.entry );
				bool has_sn_in = this.sensor_in != null;
				bool has_out = this.dir.HasFlag( direction.exit );
				bool has_sn_out = this.sensor_out != null;
				bool validate = true;

				if ( !has_in && !has_out ) {
					validate = false;
				} else if ( has_in && has_out ) {
					validate = has_sn_in && has_sn_out;
				} else if ( has_in ) {
					validate = has_sn_in;
				} else {
					validate = has_sn_out;
				}

				return validate;
			}
		}
		public void start() {
			if ( !gate_valid )
				return;

			if ( events.Count == 0 )
				return;

			if ( dir.HasFlag( direction.entry ) && dir.HasFlag( direction.exit ) ) {
				handle_bidirectional();
			} else {
				handle_monodirectional();
			}
		}

		private void handle_bidirectional() {
			List<snmp_event> ins = new List<snmp_event>();
			List<snmp_event> outs = new List<snmp_event>();

			List<int> to_remove = new List<int>(); // keep track of events cancelled together
			device_input my_in = this.sensor_in.sensor;
			foreach ( snmp_event e in events ) {
				// An entry-sensor event pairs with the oldest unpaired other event and counts as
				// an exit; an other event pairs with the oldest unpaired entry event and counts as
				// an entry. Example: [in, in, out] gives one increase and leaves the second in for
				// the next start().
				if ( e.type == my_in ) {
					if ( outs.Count > 0 ) {
						to_remove.Add( e.id );
						to_remove.Add( outs[ 0 ].id );
						outs.RemoveAt( 0 );
						DecreaseCounters();
					} else {
						ins.Add( e );
					}
				} else {
					if ( ins.Count > 0 ) {
						to_remove.Add( ins[ 0 ].id );
						to_remove.Add( e.id );
						ins.RemoveAt( 0 );
						IncreaseCounters();
					} else {
						outs.Add( e );
					}
				}
			}
			// Unpaired events stay in the list to be matched on a later call.
			foreach ( int id in to_remove ) {
				this.events.RemoveAll( e => e.id == id );
			}
		}
		private void IncreaseCounters(int increment = 1)
		{
			foreach ( sp_area_gate this_ag in this.linked_areas ) {
				// Only areas monitoring this gate whose controller is started change; a reversed
				// link flips the sign, so an entry step of 1 becomes -1.
				if ( this_ag.monitor && this_ag.gc.started ) {
					int step = increment;
					if ( this_ag.reverse )
						step *= -1;

					this_ag.gc.counter += step;
				}
			}
		}
		private void DecreaseCounters(int increment = -1)
		{
			IncreaseCounters( increment );
		}

		private void handle_monodirectional() {
			// On a one-way gate every event is one step, and the events are then cleared.
			foreach ( snmp_event ev in events ) {
				switch ( dir ) {
					case direction.entry:
						IncreaseCounters( 1 );
						break;
					case direction.exit:
						DecreaseCounters( -1 );
						break;
				}
			}
			this.events.Clear();
		}
	}
}
