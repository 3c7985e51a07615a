/*
 * Holds a row of the Gates table: a name, a decay value and a direction flag set that defaults to
 * both entry and exit. save() inserts when id is 0, otherwise updates and detaches inputs attached
 * with a direction the gate no longer has; delete() detaches inputs and removes area links before
 * the gate itself. The update and delete paths set APP.force_update_combos.
 */
using System.Data;
using System.Data.SQLite;
using ToolKit;

namespace CydaTia {
	public class sp_gate {
		public int id { get; set; }
		public int decay;
		public string name { get; set; }
		public direction dir;
		public sp_gate () {
			this.id = 0;
			this.decay = 3;
			this.name = "";
			this.dir = direction.entry | direction.exit;
		}
		public sp_gate ( DataRow dr ) {
			this.id = dr[ "gate_id" ].ToInt();
			this.decay = dr[ "gate_decay" ].ToInt();
			this.name = dr[ "gate_name" ].ToString();
			this.dir = ( direction ) dr[ "gate_direction" ].ToInt();
		}
		public virtual bool save() {
			using ( SQLiteConnection cn = sqlite.NewCN() ) {
				return this.save( cn );
			}
		}
		public virtual bool save( SQLiteConnection cn ) {
			if ( this.id == 0 ) {
				this.id = sqlite.Execute_ReturnInsert( cn, "INSERT INTO Gates (gate_name, gate_direction, gate_decay) VALUES (@gate_name, @gate_direction, @gate_decay)", this.name, this.dir, this.decay );
				// A new gate reports success only when the insert returned a positive id.
				return ( this.id > 0 );
			}
			bool ret = sqlite.Execute( cn, "UPDATE Gates SET gate_name = @gate_name, gate_direction = @gate_direction, gate_decay = @gate_decay WHERE gate_id = @gate_id", this.name, this.dir, this.decay, this.id );

			// Removing a direction from dir unlinks inputs attached with it.
			if ( ( this.dir & direction.entry ) != direction.entry ) {
				sqlite.Execute( cn, "UPDATE Inputs SET in_gate_id = 0, in_direction = 0 WHERE in_gate_id = @gate_id AND in_direction = @dir_in", this.id, direction.entry );
			}
			if ( ( this.dir & direction.exit ) != direction.exit ) {
				sqlite.Execute( cn, "UPDATE Inputs SET in_gate_id = 0, in_direction = 0 WHERE in_gate_id = @gate_id AND in_direction = @dir_out", this.id, direction.exit );
			}

			APP.force_update_combos = true;
			return ret;
		}
		public virtual bool delete() {
			using ( SQLiteConnection cn = sqlite.NewCN() ) {
				return this.delete( cn );
			}
		}
		public virtual bool delete( SQLiteConnection cn ) {
			// Dependent Inputs and Area_Gates rows are handled before the Gates row is deleted.
			if ( this.id > 0 ) {
				sqlite.Execute( cn, "UPDATE Inputs SET in_gate_id = 0, in_direction = 0 WHERE in_gate_id = @id", this.id );
				sqlite.Execute( cn, "DELETE FROM Area_Gates WHERE ag_gate_id = @id", this.id );
				sqlite.Execute( cn, "DELETE FROM Gates WHERE gate_id = @id", this.id );
				this.id = 0;
				APP.force_update_combos = true;
				return true;
			}
			// An unsaved gate with id 0 also returns true, as there is nothing to remove.
			return true;
		}
	}
}
