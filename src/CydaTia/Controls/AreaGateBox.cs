/*
 * Shows one sp_area_gate as a small card with its name, a direction caption, a reverse-logic
 * checkbox and a delete button. populate fills the card and keeps the gate in gm. Ticking the
 * checkbox writes the reverse flag back, redraws the caption and saves. The delete button removes
 * the gate and raises BoxDeleted so the container can drop the card. The constructor that takes a
 * gate only stores it, so the labels keep their designer placeholders until populate runs.
 */
using System;
using System.Windows.Forms;

namespace CydaTia.Controls
{
    public partial class AreaGateBox : UserControl
    {
        /// <summary>
        /// Gate shown by this card; it stays null with the parameterless constructor until populate
        /// runs, and both handlers return early while it is null.
        /// </summary>
        public sp_area_gate gm;

        public AreaGateBox()
        {
            InitializeComponent();
        }

        public AreaGateBox(sp_area_gate gm)
        {
            InitializeComponent();
            this.gm = gm;            
        }

        public void populate(sp_area_gate gm)
        {
            la_GateName.Text = gm.name;
            write_direction_label(gm);

            // The handler is detached while Checked is set, so loading a gate does not call
            // save().
            chb_areagate_inverti.CheckedChanged -= chb_areagate_inverti_CheckedChanged;
            chb_areagate_inverti.Checked = gm.reverse;
            chb_areagate_inverti.CheckedChanged += chb_areagate_inverti_CheckedChanged;

            this.gm = gm;
        }

        private void chb_areagate_inverti_CheckedChanged(object sender, EventArgs e)
        {
            if (gm == null) return;

            gm.reverse = chb_areagate_inverti.Checked;
            write_direction_label(gm);
            gm.save();
        }

        /// <summary>
        /// Example: dir = entry|exit with reverse true gives "Uscita - Ingresso". With reverse set,
        /// each single-direction caption is swapped, and none gives "nessuna direzione".
        /// </summary>
        private void write_direction_label(sp_area_gate gm)
        {
            bool entryOn = gm.dir.HasFlag(direction.entry);
            bool exitOn = gm.dir.HasFlag(direction.exit);
            string text = "direzione non impostata";

            if (entryOn && exitOn)
            {
                if (!gm.reverse) text = "Ingresso - Uscita";
                else text = "Uscita - Ingresso";
            }
            else if (entryOn)
            {
                if (!gm.reverse) text = "Solo Ingresso";
                else text = "Solo Uscita";
            }
            else if (exitOn)
            {
                if (!gm.reverse) text = "Solo Uscita";
                else text = "Solo Ingresso";
            }
            else
            {
                text = "nessuna direzione";
            }

            La_GateDir.Text = text;

        }
        private void bu_areagate_delete_Click(object sender, EventArgs e)
        {
            if (gm == null) return;
            gm.delete();

            // The event is raised only after gm.delete() returns, and the original click args are
            // passed on.
            BoxDeleted?.Invoke(this, e);
        }
        public event EventHandler BoxDeleted;
    }
}
