/*
 * Ties a gate to an area and stores only that tie in Area_Gates; the gate's own columns come from
 * the base sp_gate. One constructor reads a joined row, the other copies a gate into an unsaved
 * link for save to insert. RefreshLinks fills gc and monitor.
 */
using System.Data;
using System.Data.SQLite;
using ToolKit;

namespace CydaTia
{
    /// <summary>
    /// A gate linked to an area, as a row of Area_Gates (ag_id) joined to its Gates row. reverse
    /// swaps the gate's entry and exit for this area.
    /// </summary>
    public class sp_area_gate : sp_gate
    {
        public int ag_id;
        public int area_id;
        public bool reverse;
        public bool monitor;
        public GateController gc;

        /// <summary>
        /// Example: a gate whose dir holds only entry counts as entry for an area without reverse,
        /// and as exit for an area with reverse set.
        /// </summary>
        public bool is_entry { get => dir.HasFlag(reverse ? direction.exit : direction.entry); }

        public sp_area_gate(DataRow dr) : base(dr)
        {
            ag_id = dr["ag_id"].ToInt();
            area_id = dr["ag_area_id"].ToInt();
            reverse = dr["ag_reverse"].ToInt() == 1;
        }

        /// <summary>
        /// ag_id stays 0 and reverse false, so the first save inserts the link.
        /// </summary>
        public sp_area_gate(sp_gate gate, sp_area area)
        {
            id = gate.id;
            name = gate.name;
            dir = gate.dir;
            decay = gate.decay;
            area_id = area.id;
        }

        public override bool save(SQLiteConnection cn)
        {
            APP.force_update_combos = true;
            if (ag_id == 0)
            {
                ag_id = sqlite.Execute_ReturnInsert(cn, "INSERT INTO Area_Gates (ag_area_id, ag_gate_id, ag_reverse) VALUES (@area, @gate, @reverse)", area_id, id, reverse);
                return ag_id > 0;
            }
            // Only the reverse flag can change; area and gate are fixed once the link is inserted.
            return sqlite.Execute(cn, "UPDATE Area_Gates SET ag_reverse = @reverse WHERE ag_id = @id", reverse, ag_id);
        }

        public override bool delete(SQLiteConnection cn)
        {
            if (ag_id > 0)
            {
                sqlite.Execute(cn, "DELETE FROM Area_Gates WHERE ag_id = @id", ag_id);
                ag_id = 0;
                APP.force_update_combos = true;
            }
            return true;
        }
    }
}
