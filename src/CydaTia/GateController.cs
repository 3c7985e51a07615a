/*
 * Shows one area's people counter in a WinForms control and drives the relays of the devices on
 * that area's entry gates. Every change goes through the counter property, which stores the value
 * in the area object, refreshes the label, saves it and, while the app handler runs and this
 * control is started, calls set_relay. set_relay picks the green state while the count is below
 * max_clients and the red one at or above it, using the cached semaphore_state to avoid resending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ToolKit;

namespace CydaTia
{
	public class GateController : UserControl
	{
		public bool started;
		public sp_area area;
		/// <summary>
		/// Last state sent to the devices, true being the green, below-limit state; set_relay
		/// compares against it to skip repeat commands.
		/// </summary>
		public bool semaphore_state = false;
        public GateController(sp_area _area)
        {
            InitializeComponent();
            this.area = _area;
        }

        private void GateController_Load(object sender, EventArgs e)
        {
            this.la_area_name.Text = area.name;
            // A stored positive count is assigned through the property, so it is also saved and
            // shown; otherwise the reset button's handler sets it to 0.
            if (area.last_counter > 0)
            {
                this.counter = area.last_counter;
            }
            else
            {
                this.bu_reset.PerformClick();
            }
        }
        public void reset()
        {
            this.counter = 0;
        }
        public void CheckIfMustReset()
        {
            // Invoke runs the update on the control's UI thread, so this can be called from a
            // worker thread; current_day moves to today even when daily_reset is off.
            if (DateTime.Today != this.area.current_day.Date)
            {
                this.Invoke(new MethodInvoker(delegate {
                    area.current_day = DateTime.Today;
                    if (area.daily_reset)
                        reset();
                }));
                
            }
        }
        public void RestoreCounter() // keep the saved counter with store_counter (on its own day with daily_reset), else zero it
        {
            bool load_value = false;
            if (area.store_counter)
            {
                if (area.daily_reset)
                {
                    if (area.current_day == DateTime.Today)
                    {
                        load_value = true;
                    }
                }
                else
                {
                    load_value = true;
                }
            }
            // This writes the area field directly, so none of the counter setter's label, relay or
            // save steps run.
            if (!load_value && this.area.counter > 0)
            {
                this.area.counter = 0; // do not use reset()!!!
            }
            
        }
        public void AutoStart()
        {
            if (area.autostart)
            {
                this.bu_monitor_start.PerformClick();
            }
        }
        public int counter
        {
            get
            {
                return area.last_counter;
            }
            set
            {
                // Out-of-range values become 0 rather than being clipped: decreasing from 0 gives
                // -1, which is stored as 0, and 1000000 is also stored as 0.
                if ( value > 999999 || value < 0 ) {
					value = 0;
				}
                area.last_counter = value;
                UpdateCounterLabel();
				if ( APP.handler.is_running && started ) {
					set_relay();
				}
                area.save_counter();
            }
        }

        private void UpdateCounterLabel()
        {
            this.La_count.Text = area.counter.ToString() + " / " + area.max_clients.ToString();
        }
        internal void UpdateCurrentDay()
        {
            this.area.current_day = DateTime.Today;
        }

        public void set_relay( bool skip_current_state_check = false) {
			// Example with max_clients 50: a count of 49 selects green and 50 selects red; the
			// command goes out only when that differs from semaphore_state, unless the check is
			// skipped.
			if ( counter < area.max_clients ) {
				if ( skip_current_state_check || semaphore_state == false ) {
					force_semaphore_state(true);
				}
			} else
				if ( skip_current_state_check || semaphore_state == true ) {
					force_semaphore_state(false);
				}
		}
		private void force_semaphore_state(bool state) {
			if ( state )
				this.BackColor = Color.PaleGreen;
			else
				this.BackColor = Color.Tomato;
			foreach ( sp_area_gate ag in this.area.gates ) {
				if ( ag.is_entry ) {
					// A reversed area gate is fed by the link with the exit direction instead of
					// the entry one.
					direction dir = ( ag.reverse ) ? direction.exit : direction.entry;
					foreach ( sp_link link in APP.links ) {
						if ( link.gate_id == ag.id && link.dir == dir ) {
							sp_device dev = link.dev;

							// The green state sends each matching device its relay_off command and
							// the red state its relay_on command.
							if ( state ) {
								common.SendWeb( dev.http_cmd_url, dev.http_cmd_relay_off );
							} else {
								common.SendWeb( dev.http_cmd_url, dev.http_cmd_relay_on );
							}
						}
					}
				}
			}
			semaphore_state = state;
		}
        private void bu_reset_Click(object sender, EventArgs e)
        {
            reset();
        }

        private void bu_set_Click(object sender, EventArgs e)
        {
            int new_value;
            // Text that does not parse as an integer leaves the counter unchanged; parsed values
            // still pass through the setter's range check.
            if ( int.TryParse( Interaction.InputBox( "Nuovo valore:", "Forzatura counter", "", -1, -1 ).Trim(), out new_value ) ) {
                this.counter = new_value;
            }
        }

        private void bu_increase_Click(object sender, EventArgs e)
        {
            this.counter += 1;
        }

        private void bu_decrease_Click(object sender, EventArgs e)
        {
            this.counter -= 1;
        }

        private void bu_monitor_start_Click(object sender, EventArgs e)
        {
			if ( !APP.handler.is_running )
				return;
            started = true;
            // Passing true resends the command even if semaphore_state already matches, so the
            // devices are brought in line when monitoring starts.
            set_relay(true);
            SetStartStopButtons();
        }

        private void bu_monitor_stop_Click(object sender, EventArgs e)
        {
            // No device command is sent here; the relays keep their last state and only the colour
            // is cleared.
            started = false;
            this.BackColor = Color.Transparent;
            SetStartStopButtons();
        }
        private void SetStartStopButtons()
        {
            this.bu_monitor_start.Enabled = !started;
            this.bu_monitor_stop.Enabled = started;
        }
        public void ForceStop()
        {
            this.bu_monitor_stop.PerformClick();
        }
        public void UpdateAreaData(sp_area new_area)
        {
            // Name and max_clients are copied only when they differ, so their labels are
            // refreshed; gates and the three flags are always replaced, while the counter and
            // current_day are kept.
            if (new_area.name != this.area.name)
            {
                this.area.name = new_area.name;
                this.la_area_name.Text = this.area.name;
            }
            if (new_area.max_clients != this.area.max_clients)
            {
                this.area.max_clients = new_area.max_clients;
                UpdateCounterLabel();
            }
            this.area.gates = new_area.gates;
            this.area.autostart = new_area.autostart;
            this.area.daily_reset = new_area.daily_reset;
            this.area.store_counter = new_area.store_counter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bu_decrease;
        private System.Windows.Forms.Button bu_set;
        private System.Windows.Forms.Button bu_reset;
        private System.Windows.Forms.Button bu_increase;
        private System.Windows.Forms.Label La_count;
        private System.Windows.Forms.Label la_area_name;
        private System.Windows.Forms.Button bu_monitor_stop;
        private System.Windows.Forms.Button bu_monitor_start;

        private void InitializeComponent()
        {
            this.bu_decrease = new System.Windows.Forms.Button();
            this.bu_set = new System.Windows.Forms.Button();
            this.bu_reset = new System.Windows.Forms.Button();
            this.bu_increase = new System.Windows.Forms.Button();
            this.La_count = new System.Windows.Forms.Label();
            this.la_area_name = new System.Windows.Forms.Label();
            this.bu_monitor_stop = new System.Windows.Forms.Button();
            this.bu_monitor_start = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bu_decrease
            // 
            this.bu_decrease.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bu_decrease.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu_decrease.Image = global::CydaTia.Properties.Resources.symbol_remove_641;
            this.bu_decrease.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bu_decrease.Location = new System.Drawing.Point(346, 184);
            this.bu_decrease.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bu_decrease.Name = "bu_decrease";
            this.bu_decrease.Size = new System.Drawing.Size(120, 78);
            this.bu_decrease.TabIndex = 15;
            this.bu_decrease.Text = "Decrementa";
            this.bu_decrease.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bu_decrease.UseVisualStyleBackColor = true;
            this.bu_decrease.Click += new System.EventHandler(this.bu_decrease_Click);
            // 
            // bu_set
            // 
            this.bu_set.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bu_set.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu_set.Image = global::CydaTia.Properties.Resources.edit_8_16x16;
            this.bu_set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bu_set.Location = new System.Drawing.Point(472, 227);
            this.bu_set.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bu_set.Name = "bu_set";
            this.bu_set.Size = new System.Drawing.Size(127, 35);
            this.bu_set.TabIndex = 21;
            this.bu_set.Text = " Correggi";
            this.bu_set.UseVisualStyleBackColor = true;
            this.bu_set.Click += new System.EventHandler(this.bu_set_Click);
            // 
            // bu_reset
            // 
            this.bu_reset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bu_reset.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu_reset.Image = global::CydaTia.Properties.Resources.reset_black_16x16;
            this.bu_reset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bu_reset.Location = new System.Drawing.Point(472, 184);
            this.bu_reset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bu_reset.Name = "bu_reset";
            this.bu_reset.Size = new System.Drawing.Size(127, 35);
            this.bu_reset.TabIndex = 20;
            this.bu_reset.Text = "Azzera";
            this.bu_reset.UseVisualStyleBackColor = true;
            this.bu_reset.Click += new System.EventHandler(this.bu_reset_Click);
            // 
            // bu_increase
            // 
            this.bu_increase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bu_increase.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bu_increase.Image = global::CydaTia.Properties.Resources.symbol_add_64;
            this.bu_increase.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bu_increase.Location = new System.Drawing.Point(213, 184);
            this.bu_increase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bu_increase.Name = "bu_increase";
            this.bu_increase.Size = new System.Drawing.Size(127, 78);
            this.bu_increase.TabIndex = 17;
            this.bu_increase.Text = "Incrementa";
            this.bu_increase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bu_increase.UseVisualStyleBackColor = true;
            this.bu_increase.Click += new System.EventHandler(this.bu_increase_Click);
            // 
            // La_count
            // 
            this.La_count.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.La_count.BackColor = System.Drawing.Color.AliceBlue;
            this.La_count.Font = new System.Drawing.Font("Century Schoolbook", 65.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.La_count.ForeColor = System.Drawing.Color.FromArgb(0, 6, 45);
            this.La_count.Location = new System.Drawing.Point(16, 54);
            this.La_count.Name = "La_count";
            this.La_count.Size = new System.Drawing.Size(582, 121);
            this.La_count.TabIndex = 16;
            this.La_count.Text = "0 / 0";
            this.La_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // la_area_name
            // 
            this.la_area_name.Font = new System.Drawing.Font("Segoe UI Semibold", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.la_area_name.Location = new System.Drawing.Point(15, 10);
            this.la_area_name.Name = "la_area_name";
            this.la_area_name.Size = new System.Drawing.Size(598, 41);
            this.la_area_name.TabIndex = 22;
            this.la_area_name.Text = "<GateName>";
            this.la_area_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bu_monitor_stop
            // 
            this.bu_monitor_stop.Enabled = false;
            this.bu_monitor_stop.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold);
            this.bu_monitor_stop.Image = global::CydaTia.Properties.Resources.stop_10_16x16;
            this.bu_monitor_stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bu_monitor_stop.Location = new System.Drawing.Point(15, 227);
            this.bu_monitor_stop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bu_monitor_stop.Name = "bu_monitor_stop";
            this.bu_monitor_stop.Size = new System.Drawing.Size(127, 35);
            this.bu_monitor_stop.TabIndex = 19;
            this.bu_monitor_stop.Text = " Interrompi";
            this.bu_monitor_stop.UseVisualStyleBackColor = true;
            this.bu_monitor_stop.Click += new System.EventHandler(this.bu_monitor_stop_Click);
            // 
            // bu_monitor_start
            // 
            this.bu_monitor_start.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold);
            this.bu_monitor_start.Image = global::CydaTia.Properties.Resources.play_16x16;
            this.bu_monitor_start.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bu_monitor_start.Location = new System.Drawing.Point(15, 184);
            this.bu_monitor_start.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bu_monitor_start.Name = "bu_monitor_start";
            this.bu_monitor_start.Size = new System.Drawing.Size(127, 35);
            this.bu_monitor_start.TabIndex = 18;
            this.bu_monitor_start.Text = "Avvia";
            this.bu_monitor_start.UseVisualStyleBackColor = true;
            this.bu_monitor_start.Click += new System.EventHandler(this.bu_monitor_start_Click);
            // 
            // GateController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.la_area_name);
            this.Controls.Add(this.bu_decrease);
            this.Controls.Add(this.bu_set);
            this.Controls.Add(this.bu_reset);
            this.Controls.Add(this.bu_monitor_start);
            this.Controls.Add(this.bu_increase);
            this.Controls.Add(this.bu_monitor_stop);
            this.Controls.Add(this.La_count);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GateController";
            this.Size = new System.Drawing.Size(615, 274);
            this.Load += new System.EventHandler(this.GateController_Load);
            this.ResumeLayout(false);
        }
    }
}
