/*
 * Describes a network relay device stored in the SQLite Devices table, with one Inputs row per
 * digital input. from() picks the subclass from dev_type, and both constructor paths end in
 * set_type, which fills the input counts and relay command strings for that type. save() inserts
 * when id is 0 and otherwise updates the row and brings the Inputs rows in line with in_digital;
 * delete() removes the device and its inputs. The overloads without a connection open one with
 * sqlite.NewCN and dispose it.
 */
using System.Data;
using System.Data.SQLite;
using System.Linq;
using ToolKit;

namespace CydaTia {
	public abstract class sp_device {
		public device_type type;

		public int id { get; set; }
		public string name { get; set; }
		public string serial { get; set; }
		public string comkey { get; set; }
		public string ipaddress { get; set; }

		public string http_cmd_url {
			get {
				// Only ipaddress varies here; GateController passes the relay command strings
				// beside this URL to common.SendWeb.
				return "http://" + this.ipaddress + "/status.xml";
			}
		}
		public string http_cmd_relay_on { get; set; }
		public string http_cmd_relay_off { get; set; }

		public string admin_name { get; set; }
		public string admin_pwd { get; set; }

		public int in_analog { get; set; }
		public int in_digital { get; set; }
		public bool enabled { get; set; }

		public sp_device () {
			this.id = 0;
			this.name = "";
			this.serial = "";
			this.comkey = "public";
			this.ipaddress = "192.168.1.2";
			this.admin_name = "admin";
			this.admin_pwd = "admin";
			this.enabled = true;
		}

		public sp_device ( DataRow dr ) {
			this.id = dr[ "dev_id" ].ToInt();
			this.name = dr[ "dev_name" ].ToString();
			this.serial = dr[ "dev_serial" ].ToString();
			this.comkey = dr[ "dev_trap_key" ].ToString();
			this.ipaddress = dr[ "dev_ip" ].ToString();
			this.admin_name = dr[ "dev_admin_name" ].ToString();
			this.admin_pwd = dr[ "dev_admin_pwd" ].ToString();
			this.enabled = dr[ "dev_state" ].ToInt() == 1;

			// Called last so the command strings embed the admin name and password just read; it
			// also sets in_analog and in_digital from the type, not from the row.
			this.set_type( ( device_type ) dr[ "dev_type" ].ToInt() );
		}
		public static sp_device from( DataRow dr) {
			switch ( ( device_type ) dr[ "dev_type" ] ) {
				case device_type.CydaTia_tcw241: return new tcw241_device( dr );
				// Any unknown dev_type falls through to the tcw122b subclass.
				default:
				case device_type.CydaTia_tcw122b: return new tcw122b_device( dr );
			}
		}
		public void delete () {
			using ( SQLiteConnection cn = sqlite.NewCN() ) {
				this.delete( cn );
			}
		}
		public void delete( SQLiteConnection cn ) {
			// An id of 0 means the device was never saved, so nothing is deleted; afterwards id is
			// 0, so a later save inserts a new row.
			if ( this.id > 0 ) {
				sqlite.Execute( cn, "DELETE FROM Devices WHERE dev_id = @id", this.id );
				sqlite.Execute( cn, "DELETE FROM Inputs WHERE in_dev_id = @id", this.id );
				this.id = 0;
				APP.force_update_combos = true;
			}
		}
		
		public bool save ( ) {
			using ( SQLiteConnection cn = sqlite.NewCN() ) {
				return this.save( cn );
			}
		}
		public bool save ( SQLiteConnection cn ) {
			bool ok;
			int i;
			string SQL;

			if ( this.id == 0 ) {
				this.id = sqlite.Execute_ReturnInsert( cn,
					"INSERT INTO Devices (dev_name, dev_type, dev_serial, dev_trap_key, dev_ip, dev_inputs_analog, dev_inputs_digital, dev_admin_name, dev_admin_pwd, dev_state) " +
					"VALUES (@name, @type, @serial, @key, @ip, @in_a, @in_d, @adm_name, @adm_pwd, @state)",
					this.name,
					this.type,
					this.serial,
					this.comkey,
					this.ipaddress,
					this.in_analog,
					this.in_digital,
					this.admin_name,
					this.admin_pwd,
					this.enabled
				);
				// The result reflects only the input inserts: it stops at the first failure and
				// stays false when in_digital is 0. With in_digital 2, rows for sensors 1 and 2
				// are added, unlinked with gate 0 and direction 0.
				ok = false;

				for ( i = 1; i <= this.in_digital; i++ ) {
					SQL = "INSERT INTO Inputs (in_dev_id, in_gate_id, in_direction, in_sensor) VALUES (@dev, 0, 0, @dsensor);";
					ok = sqlite.Execute( cn, SQL, this.id, i );
					if ( ok == false ) {
						break;
					}
				}
				return ok;
			} else {
				// Reconciles input rows by count, assuming sensors are numbered from 1: 4 rows
				// with in_digital 2 deletes sensors 3 and 4; 2 rows with in_digital 4 inserts
				// sensors 3 and 4.
				int original = sqlite.Scalar<int>( cn, "SELECT  Count(in_id) as TotIn FROM Inputs WHERE in_dev_id = @dev_id", this.id );
				if ( original > this.in_digital ) {
					sqlite.Execute( "DELETE FROM Inputs WHERE in_sensor > @in_digital AND in_dev_id = @dev_id", this.in_digital, this.id );
				} else if ( original < this.in_digital ) {
					while ( original < this.in_digital ) {
						original++;
						SQL = "INSERT INTO Inputs (in_dev_id, in_gate_id, in_direction, in_sensor) VALUES (@dev, 0, 0, @dsensor);";
						sqlite.Execute( cn, SQL, this.id, original );
					}
				}

				ok = sqlite.Execute( cn,
					"UPDATE Devices SET dev_name = @name, dev_type = @type, dev_serial = @serial, dev_trap_key = @key, dev_ip = @ip, dev_inputs_analog = @in_a, dev_inputs_digital = @in_d, dev_admin_name = @adm_name, dev_admin_pwd = @dev_admin_pwd, dev_state = @state " +
					"WHERE dev_id = @id",
					this.name,
					this.type,
					this.serial,
					this.comkey,
					this.ipaddress,
					this.in_analog,
					this.in_digital,
					this.admin_name,
					this.admin_pwd,
					this.enabled,
					this.id
				);

				// Disabling a device detaches all its inputs from their gates.
				if ( ok && !enabled ) {
					ok = sqlite.Execute( cn, "UPDATE Inputs SET in_gate_id = 0, in_direction = 0 WHERE in_dev_id = @dev", id);
				}
				return ok;
			}
		}

		/// <summary>
		/// Types not listed get the tcw122b values. The command strings are built from admin_name
		/// and admin_pwd as they are now, so call this again after changing them.
		/// </summary>
		public void set_type( device_type new_type ) {
			this.type = new_type;
			switch ( this.type ) {
				default:
				case device_type.CydaTia_tcw122b:
					this.in_analog = 2;
					this.in_digital = 2;
					this.http_cmd_relay_on = "?a=" + this.admin_name + ":" + this.admin_pwd + "&r1=1&r2=1";
					this.http_cmd_relay_off = "?a=" + this.admin_name + ":" + this.admin_pwd + "&r1=0&r2=0";
					break;

				case device_type.CydaTia_tcw241:
					this.in_analog = 4;
					this.in_digital = 4;
					this.http_cmd_relay_on = "?a=" + this.admin_name + ":" + this.admin_pwd + "&ron=1&ron=2&ron=4&ron=8";
					this.http_cmd_relay_off = "?a=" + this.admin_name + ":" + this.admin_pwd + "&rof=1&rof=2&rof=4&rof=8";
					break;
			}
		}
	}

	public class tcw122b_device : sp_device {
		/// <summary>
		/// Only the parameterless constructors call set_type here; the DataRow ones rely on the
		/// base constructor to do it.
		/// </summary>
		public tcw122b_device () : base() {
			this.set_type( device_type.CydaTia_tcw122b );
		}
		public tcw122b_device ( DataRow dr ) : base( dr ) {
		}
	}

	public class tcw241_device : sp_device {
		public tcw241_device () : base() {
			this.set_type( device_type.CydaTia_tcw241 );
		}
		public tcw241_device ( DataRow dr ) : base( dr ) {
		}
	}
}
