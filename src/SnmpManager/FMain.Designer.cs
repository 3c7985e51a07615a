using System.Drawing;
using System.Windows.Forms;

namespace SnmpManager
{
    partial class FMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            tc_main = new TabControl();
            tp_count = new TabPage();
            flp_monitors = new FlowLayoutPanel();
            pa_counter = new Panel();
            bu_listen = new Button();
            bu_stop = new Button();
            tp_devices = new TabPage();
            flp_devices = new FlowLayoutPanel();
            bu_device_new = new Button();
            pa_device_selected = new Panel();
            tb_device_comkey = new TextBox();
            label16 = new Label();
            bu_device_del = new Button();
            bu_device_undo = new Button();
            bu_device_save = new Button();
            cb_device_enabled = new CheckBox();
            tb_device_admin_password = new TextBox();
            tb_device_admin_name = new TextBox();
            nud_device_digital = new NumericUpDown();
            nud_device_analog = new NumericUpDown();
            label13 = new Label();
            label12 = new Label();
            label11 = new Label();
            label9 = new Label();
            label10 = new Label();
            ip_device_addr = new IPAddressControlLib.IPAddressControl();
            tb_device_serial = new TextBox();
            label8 = new Label();
            cb_device_type = new ComboBox();
            label7 = new Label();
            tb_device_name = new TextBox();
            label6 = new Label();
            lv_devices = new ListView();
            tp_gates = new TabPage();
            flp_combo = new FlowLayoutPanel();
            pa_combo_in = new Panel();
            pictureBox1 = new PictureBox();
            cb_combo_in = new ComboBox();
            label14 = new Label();
            pa_combo_out = new Panel();
            pictureBox2 = new PictureBox();
            cb_combo_out = new ComboBox();
            label15 = new Label();
            la_gate_combo_note = new Label();
            flp_gates = new FlowLayoutPanel();
            bu_gate_add = new Button();
            pa_gate_selected = new Panel();
            NUD_gate_Decay = new NumericUpDown();
            label2 = new Label();
            cb_gate_exit = new CheckBox();
            cb_gate_entry = new CheckBox();
            bu_gate_undo = new Button();
            bu_gate_del = new Button();
            bu_gate_save = new Button();
            label5 = new Label();
            tb_gate_name = new TextBox();
            lv_gates = new ListView();
            tp_areas = new TabPage();
            flp_area_gates = new FlowLayoutPanel();
            pa_area_add_gate = new Panel();
            label20 = new Label();
            bu_area_add_gate = new Button();
            cbox_area_gates = new ComboBox();
            pa_area_selected = new Panel();
            label3 = new Label();
            NUD_area_Max = new NumericUpDown();
            cb_area_store_counter = new CheckBox();
            cb_area_daily_reset = new CheckBox();
            cb_area_startup_auto = new CheckBox();
            cb_area_monitor = new CheckBox();
            bu_area_undo = new Button();
            bu_area_del = new Button();
            bu_area_save = new Button();
            label19 = new Label();
            tb_area_name = new TextBox();
            flp_areas = new FlowLayoutPanel();
            bu_area_add = new Button();
            lv_areas = new ListView();
            tp_settings = new TabPage();
            pa_debug = new Panel();
            CB_debug_links = new ComboBox();
            button2 = new Button();
            button1 = new Button();
            label18 = new Label();
            label17 = new Label();
            panel1 = new Panel();
            label1 = new Label();
            NUD_port = new NumericUpDown();
            tp_logs = new TabPage();
            TB_Logs = new TextBox();
            label4 = new Label();
            label21 = new Label();
            tc_main.SuspendLayout();
            tp_count.SuspendLayout();
            pa_counter.SuspendLayout();
            tp_devices.SuspendLayout();
            flp_devices.SuspendLayout();
            pa_device_selected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nud_device_digital).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_device_analog).BeginInit();
            tp_gates.SuspendLayout();
            flp_combo.SuspendLayout();
            pa_combo_in.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pa_combo_out.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            flp_gates.SuspendLayout();
            pa_gate_selected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_gate_Decay).BeginInit();
            tp_areas.SuspendLayout();
            flp_area_gates.SuspendLayout();
            pa_area_add_gate.SuspendLayout();
            pa_area_selected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_area_Max).BeginInit();
            flp_areas.SuspendLayout();
            tp_settings.SuspendLayout();
            pa_debug.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_port).BeginInit();
            tp_logs.SuspendLayout();
            SuspendLayout();
            // 
            // tc_main
            // 
            tc_main.Controls.Add(tp_count);
            tc_main.Controls.Add(tp_devices);
            tc_main.Controls.Add(tp_gates);
            tc_main.Controls.Add(tp_areas);
            tc_main.Controls.Add(tp_settings);
            tc_main.Controls.Add(tp_logs);
            tc_main.Dock = DockStyle.Fill;
            tc_main.ItemSize = new Size(110, 32);
            tc_main.Location = new Point(0, 0);
            tc_main.Name = "tc_main";
            tc_main.SelectedIndex = 0;
            tc_main.Size = new Size(686, 666);
            tc_main.SizeMode = TabSizeMode.Fixed;
            tc_main.TabIndex = 21;
            tc_main.SelectedIndexChanged += new System.EventHandler(tc_main_SelectedIndexChanged);
            // 
            // tp_count
            // 
            tp_count.BackgroundImage = CydaTia.Properties.Resources.bg_bn;
            tp_count.Controls.Add(flp_monitors);
            tp_count.Controls.Add(pa_counter);
            tp_count.Location = new Point(4, 36);
            tp_count.Name = "tp_count";
            tp_count.Padding = new Padding(3);
            tp_count.Size = new Size(678, 626);
            tp_count.TabIndex = 0;
            tp_count.Text = "Monitor";
            tp_count.UseVisualStyleBackColor = true;
            // 
            // flp_monitors
            // 
            flp_monitors.AutoScroll = true;
            flp_monitors.Dock = DockStyle.Fill;
            flp_monitors.Location = new Point(3, 54);
            flp_monitors.Name = "flp_monitors";
            flp_monitors.Size = new Size(672, 569);
            flp_monitors.TabIndex = 2;
            // 
            // pa_counter
            // 
            pa_counter.BackColor = Color.Transparent;
            pa_counter.Controls.Add(label21);
            pa_counter.Controls.Add(bu_listen);
            pa_counter.Controls.Add(bu_stop);
            pa_counter.Dock = DockStyle.Top;
            pa_counter.Location = new Point(3, 3);
            pa_counter.Name = "pa_counter";
            pa_counter.Size = new Size(672, 51);
            pa_counter.TabIndex = 1;
            // 
            // bu_listen
            // 
            bu_listen.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            bu_listen.Image = CydaTia.Properties.Resources.play_16x16;
            bu_listen.ImageAlign = ContentAlignment.MiddleLeft;
            bu_listen.Location = new Point(223, 8);
            bu_listen.Margin = new Padding(3, 4, 3, 4);
            bu_listen.Name = "bu_listen";
            bu_listen.Size = new Size(127, 35);
            bu_listen.TabIndex = 11;
            bu_listen.Text = "Avvia";
            bu_listen.UseVisualStyleBackColor = true;
            bu_listen.Click += new System.EventHandler(bu_listen_Click);
            // 
            // bu_stop
            // 
            bu_stop.Enabled = false;
            bu_stop.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            bu_stop.Image = CydaTia.Properties.Resources.stop_10_16x16;
            bu_stop.ImageAlign = ContentAlignment.MiddleLeft;
            bu_stop.Location = new Point(356, 8);
            bu_stop.Margin = new Padding(3, 4, 3, 4);
            bu_stop.Name = "bu_stop";
            bu_stop.Size = new Size(127, 35);
            bu_stop.TabIndex = 12;
            bu_stop.Text = " Interrompi";
            bu_stop.UseVisualStyleBackColor = true;
            bu_stop.Click += new System.EventHandler(bu_stop_Click);
            // 
            // tp_devices
            // 
            tp_devices.BackgroundImage = CydaTia.Properties.Resources.bg_bn;
            tp_devices.Controls.Add(flp_devices);
            tp_devices.Controls.Add(pa_device_selected);
            tp_devices.Controls.Add(lv_devices);
            tp_devices.Location = new Point(4, 36);
            tp_devices.Name = "tp_devices";
            tp_devices.Padding = new Padding(3);
            tp_devices.Size = new Size(678, 626);
            tp_devices.TabIndex = 3;
            tp_devices.Text = "Dispositivi";
            tp_devices.UseVisualStyleBackColor = true;
            // 
            // flp_devices
            // 
            flp_devices.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flp_devices.Controls.Add(bu_device_new);
            flp_devices.Location = new Point(6, 6);
            flp_devices.Name = "flp_devices";
            flp_devices.Size = new Size(326, 49);
            flp_devices.TabIndex = 4;
            // 
            // bu_device_new
            // 
            bu_device_new.Image = CydaTia.Properties.Resources.symbol_add_32;
            bu_device_new.ImageAlign = ContentAlignment.MiddleLeft;
            bu_device_new.Location = new Point(3, 3);
            bu_device_new.Name = "bu_device_new";
            bu_device_new.Size = new Size(127, 43);
            bu_device_new.TabIndex = 3;
            bu_device_new.Text = "Nuovo   \r\nDispositivo";
            bu_device_new.TextAlign = ContentAlignment.MiddleRight;
            bu_device_new.UseVisualStyleBackColor = true;
            bu_device_new.Click += new System.EventHandler(bu_device_new_Click);
            // 
            // pa_device_selected
            // 
            pa_device_selected.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            pa_device_selected.BackColor = Color.Ivory;
            pa_device_selected.Controls.Add(tb_device_comkey);
            pa_device_selected.Controls.Add(label16);
            pa_device_selected.Controls.Add(bu_device_del);
            pa_device_selected.Controls.Add(bu_device_undo);
            pa_device_selected.Controls.Add(bu_device_save);
            pa_device_selected.Controls.Add(cb_device_enabled);
            pa_device_selected.Controls.Add(tb_device_admin_password);
            pa_device_selected.Controls.Add(tb_device_admin_name);
            pa_device_selected.Controls.Add(nud_device_digital);
            pa_device_selected.Controls.Add(nud_device_analog);
            pa_device_selected.Controls.Add(label13);
            pa_device_selected.Controls.Add(label12);
            pa_device_selected.Controls.Add(label11);
            pa_device_selected.Controls.Add(label9);
            pa_device_selected.Controls.Add(label10);
            pa_device_selected.Controls.Add(ip_device_addr);
            pa_device_selected.Controls.Add(tb_device_serial);
            pa_device_selected.Controls.Add(label8);
            pa_device_selected.Controls.Add(cb_device_type);
            pa_device_selected.Controls.Add(label7);
            pa_device_selected.Controls.Add(tb_device_name);
            pa_device_selected.Controls.Add(label6);
            pa_device_selected.Location = new Point(338, 6);
            pa_device_selected.Name = "pa_device_selected";
            pa_device_selected.Size = new Size(332, 612);
            pa_device_selected.TabIndex = 2;
            // 
            // tb_device_comkey
            // 
            tb_device_comkey.Location = new Point(6, 227);
            tb_device_comkey.MaxLength = 50;
            tb_device_comkey.Name = "tb_device_comkey";
            tb_device_comkey.Size = new Size(230, 25);
            tb_device_comkey.TabIndex = 9;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(6, 206);
            label16.Name = "label16";
            label16.Size = new Size(98, 17);
            label16.TabIndex = 106;
            label16.Text = "Community Key";
            // 
            // bu_device_del
            // 
            bu_device_del.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bu_device_del.Image = CydaTia.Properties.Resources.del_black;
            bu_device_del.ImageAlign = ContentAlignment.TopCenter;
            bu_device_del.Location = new Point(9, 541);
            bu_device_del.Name = "bu_device_del";
            bu_device_del.Size = new Size(82, 61);
            bu_device_del.TabIndex = 105;
            bu_device_del.Text = "Rimuovi";
            bu_device_del.TextAlign = ContentAlignment.BottomCenter;
            bu_device_del.UseVisualStyleBackColor = true;
            bu_device_del.Click += new System.EventHandler(bu_device_del_Click);
            // 
            // bu_device_undo
            // 
            bu_device_undo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bu_device_undo.Image = CydaTia.Properties.Resources.reset_black_32x32;
            bu_device_undo.ImageAlign = ContentAlignment.TopCenter;
            bu_device_undo.Location = new Point(235, 541);
            bu_device_undo.Name = "bu_device_undo";
            bu_device_undo.Size = new Size(82, 61);
            bu_device_undo.TabIndex = 104;
            bu_device_undo.Text = "Annulla";
            bu_device_undo.TextAlign = ContentAlignment.BottomCenter;
            bu_device_undo.UseVisualStyleBackColor = true;
            bu_device_undo.Click += new System.EventHandler(bu_device_undo_Click);
            // 
            // bu_device_save
            // 
            bu_device_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bu_device_save.Image = CydaTia.Properties.Resources.save_black;
            bu_device_save.ImageAlign = ContentAlignment.TopCenter;
            bu_device_save.Location = new Point(147, 541);
            bu_device_save.Name = "bu_device_save";
            bu_device_save.Size = new Size(82, 61);
            bu_device_save.TabIndex = 103;
            bu_device_save.Text = "Salva";
            bu_device_save.TextAlign = ContentAlignment.BottomCenter;
            bu_device_save.UseVisualStyleBackColor = true;
            bu_device_save.Click += new System.EventHandler(bu_device_save_Click);
            // 
            // cb_device_enabled
            // 
            cb_device_enabled.AutoSize = true;
            cb_device_enabled.Checked = true;
            cb_device_enabled.CheckState = CheckState.Checked;
            cb_device_enabled.Location = new Point(9, 473);
            cb_device_enabled.Name = "cb_device_enabled";
            cb_device_enabled.Size = new Size(60, 21);
            cb_device_enabled.TabIndex = 18;
            cb_device_enabled.Text = "Attivo";
            cb_device_enabled.UseVisualStyleBackColor = true;
            // 
            // tb_device_admin_password
            // 
            tb_device_admin_password.Location = new Point(9, 433);
            tb_device_admin_password.MaxLength = 50;
            tb_device_admin_password.Name = "tb_device_admin_password";
            tb_device_admin_password.Size = new Size(227, 25);
            tb_device_admin_password.TabIndex = 17;
            // 
            // tb_device_admin_name
            // 
            tb_device_admin_name.Location = new Point(9, 380);
            tb_device_admin_name.MaxLength = 50;
            tb_device_admin_name.Name = "tb_device_admin_name";
            tb_device_admin_name.Size = new Size(227, 25);
            tb_device_admin_name.TabIndex = 16;
            // 
            // nud_device_digital
            // 
            nud_device_digital.Enabled = false;
            nud_device_digital.Location = new Point(142, 294);
            nud_device_digital.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nud_device_digital.Name = "nud_device_digital";
            nud_device_digital.Size = new Size(57, 25);
            nud_device_digital.TabIndex = 15;
            nud_device_digital.TextAlign = HorizontalAlignment.Center;
            nud_device_digital.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // nud_device_analog
            // 
            nud_device_analog.Enabled = false;
            nud_device_analog.Location = new Point(9, 294);
            nud_device_analog.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nud_device_analog.Name = "nud_device_analog";
            nud_device_analog.Size = new Size(57, 25);
            nud_device_analog.TabIndex = 14;
            nud_device_analog.TextAlign = HorizontalAlignment.Center;
            nud_device_analog.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(6, 413);
            label13.Name = "label13";
            label13.Size = new Size(105, 17);
            label13.TabIndex = 13;
            label13.Text = "Admin Password";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(6, 359);
            label12.Name = "label12";
            label12.Size = new Size(84, 17);
            label12.TabIndex = 12;
            label12.Text = "Admin Name";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(139, 274);
            label11.Name = "label11";
            label11.Size = new Size(97, 17);
            label11.TabIndex = 11;
            label11.Text = "Ingressi Digitali";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(6, 273);
            label9.Name = "label9";
            label9.Size = new Size(110, 17);
            label9.TabIndex = 10;
            label9.Text = "Ingressi Analogici";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(6, 158);
            label10.Name = "label10";
            label10.Size = new Size(71, 17);
            label10.TabIndex = 9;
            label10.Text = "Indirizzo IP";
            // 
            // ip_device_addr
            // 
            ip_device_addr.AllowInternalTab = false;
            ip_device_addr.AutoHeight = true;
            ip_device_addr.BackColor = SystemColors.Window;
            ip_device_addr.BorderStyle = BorderStyle.Fixed3D;
            ip_device_addr.Cursor = Cursors.IBeam;
            ip_device_addr.Location = new Point(6, 178);
            ip_device_addr.MinimumSize = new Size(96, 25);
            ip_device_addr.Name = "ip_device_addr";
            ip_device_addr.ReadOnly = false;
            ip_device_addr.Size = new Size(133, 25);
            ip_device_addr.TabIndex = 8;
            ip_device_addr.Text = "...";
            // 
            // tb_device_serial
            // 
            tb_device_serial.Location = new Point(6, 130);
            tb_device_serial.MaxLength = 50;
            tb_device_serial.Name = "tb_device_serial";
            tb_device_serial.Size = new Size(230, 25);
            tb_device_serial.TabIndex = 5;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(6, 109);
            label8.Name = "label8";
            label8.Size = new Size(47, 17);
            label8.TabIndex = 4;
            label8.Text = "Seriale";
            // 
            // cb_device_type
            // 
            cb_device_type.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_device_type.FormattingEnabled = true;
            cb_device_type.Location = new Point(6, 33);
            cb_device_type.Name = "cb_device_type";
            cb_device_type.Size = new Size(230, 25);
            cb_device_type.TabIndex = 1;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(6, 13);
            label7.Name = "label7";
            label7.Size = new Size(63, 17);
            label7.TabIndex = 2;
            label7.Text = "Tipologia";
            // 
            // tb_device_name
            // 
            tb_device_name.Location = new Point(6, 81);
            tb_device_name.MaxLength = 50;
            tb_device_name.Name = "tb_device_name";
            tb_device_name.Size = new Size(230, 25);
            tb_device_name.TabIndex = 2;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(6, 61);
            label6.Name = "label6";
            label6.Size = new Size(122, 17);
            label6.TabIndex = 0;
            label6.Text = "Nomina Dispositivo";
            // 
            // lv_devices
            // 
            lv_devices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lv_devices.HideSelection = false;
            lv_devices.Location = new Point(6, 58);
            lv_devices.Name = "lv_devices";
            lv_devices.Size = new Size(326, 562);
            lv_devices.TabIndex = 1;
            lv_devices.UseCompatibleStateImageBehavior = false;
            lv_devices.SelectedIndexChanged += new System.EventHandler(lv_devices_SelectedIndexChanged);
            // 
            // tp_gates
            // 
            tp_gates.BackgroundImage = CydaTia.Properties.Resources.bg_bn;
            tp_gates.Controls.Add(flp_combo);
            tp_gates.Controls.Add(flp_gates);
            tp_gates.Controls.Add(pa_gate_selected);
            tp_gates.Controls.Add(lv_gates);
            tp_gates.Location = new Point(4, 36);
            tp_gates.Name = "tp_gates";
            tp_gates.Padding = new Padding(3);
            tp_gates.Size = new Size(678, 626);
            tp_gates.TabIndex = 2;
            tp_gates.Text = "Varchi";
            tp_gates.UseVisualStyleBackColor = true;
            // 
            // flp_combo
            // 
            flp_combo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            flp_combo.BackColor = Color.GhostWhite;
            flp_combo.Controls.Add(pa_combo_in);
            flp_combo.Controls.Add(pa_combo_out);
            flp_combo.Controls.Add(la_gate_combo_note);
            flp_combo.Location = new Point(338, 229);
            flp_combo.Name = "flp_combo";
            flp_combo.Size = new Size(334, 391);
            flp_combo.TabIndex = 3;
            // 
            // pa_combo_in
            // 
            pa_combo_in.Controls.Add(pictureBox1);
            pa_combo_in.Controls.Add(cb_combo_in);
            pa_combo_in.Controls.Add(label14);
            pa_combo_in.Dock = DockStyle.Top;
            pa_combo_in.Location = new Point(3, 3);
            pa_combo_in.Name = "pa_combo_in";
            pa_combo_in.Size = new Size(323, 61);
            pa_combo_in.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = CydaTia.Properties.Resources.arrow_in;
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox1.Location = new Point(8, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(46, 46);
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // cb_combo_in
            // 
            cb_combo_in.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_combo_in.FormattingEnabled = true;
            cb_combo_in.Location = new Point(72, 27);
            cb_combo_in.Name = "cb_combo_in";
            cb_combo_in.Size = new Size(244, 25);
            cb_combo_in.TabIndex = 1;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new Point(68, 2);
            label14.Name = "label14";
            label14.Size = new Size(142, 21);
            label14.TabIndex = 0;
            label14.Text = "Sensore di Entrata";
            // 
            // pa_combo_out
            // 
            pa_combo_out.Controls.Add(pictureBox2);
            pa_combo_out.Controls.Add(cb_combo_out);
            pa_combo_out.Controls.Add(label15);
            pa_combo_out.Dock = DockStyle.Top;
            pa_combo_out.Location = new Point(3, 70);
            pa_combo_out.Name = "pa_combo_out";
            pa_combo_out.Size = new Size(323, 61);
            pa_combo_out.TabIndex = 1;
            // 
            // pictureBox2
            // 
            pictureBox2.BackgroundImage = CydaTia.Properties.Resources.arrow_out;
            pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox2.Location = new Point(8, 6);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(46, 46);
            pictureBox2.TabIndex = 3;
            pictureBox2.TabStop = false;
            // 
            // cb_combo_out
            // 
            cb_combo_out.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_combo_out.FormattingEnabled = true;
            cb_combo_out.Location = new Point(72, 27);
            cb_combo_out.Name = "cb_combo_out";
            cb_combo_out.Size = new Size(244, 25);
            cb_combo_out.TabIndex = 1;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new Point(68, 2);
            label15.Name = "label15";
            label15.Size = new Size(135, 21);
            label15.TabIndex = 0;
            label15.Text = "Sensore di Uscita";
            // 
            // la_gate_combo_note
            // 
            la_gate_combo_note.Font = new Font("Segoe UI", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            la_gate_combo_note.Location = new Point(3, 134);
            la_gate_combo_note.Name = "la_gate_combo_note";
            la_gate_combo_note.Size = new Size(329, 46);
            la_gate_combo_note.TabIndex = 2;
            la_gate_combo_note.Text = "La direzione reale di entrata o uscita potrà essere ridefinita nella scheda aree";
            la_gate_combo_note.TextAlign = ContentAlignment.BottomLeft;
            // 
            // flp_gates
            // 
            flp_gates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flp_gates.Controls.Add(bu_gate_add);
            flp_gates.Location = new Point(6, 6);
            flp_gates.Name = "flp_gates";
            flp_gates.Size = new Size(326, 49);
            flp_gates.TabIndex = 1;
            // 
            // bu_gate_add
            // 
            bu_gate_add.Image = CydaTia.Properties.Resources.symbol_add_32;
            bu_gate_add.ImageAlign = ContentAlignment.MiddleLeft;
            bu_gate_add.Location = new Point(3, 3);
            bu_gate_add.Name = "bu_gate_add";
            bu_gate_add.Size = new Size(127, 43);
            bu_gate_add.TabIndex = 0;
            bu_gate_add.Text = "Nuovo   \r\nVarco    ";
            bu_gate_add.TextAlign = ContentAlignment.MiddleRight;
            bu_gate_add.UseVisualStyleBackColor = true;
            bu_gate_add.Click += new System.EventHandler(bu_gate_add_Click);
            // 
            // pa_gate_selected
            // 
            pa_gate_selected.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pa_gate_selected.BackColor = Color.Ivory;
            pa_gate_selected.Controls.Add(NUD_gate_Decay);
            pa_gate_selected.Controls.Add(label2);
            pa_gate_selected.Controls.Add(cb_gate_exit);
            pa_gate_selected.Controls.Add(cb_gate_entry);
            pa_gate_selected.Controls.Add(bu_gate_undo);
            pa_gate_selected.Controls.Add(bu_gate_del);
            pa_gate_selected.Controls.Add(bu_gate_save);
            pa_gate_selected.Controls.Add(label5);
            pa_gate_selected.Controls.Add(tb_gate_name);
            pa_gate_selected.Location = new Point(338, 6);
            pa_gate_selected.Name = "pa_gate_selected";
            pa_gate_selected.Size = new Size(334, 198);
            pa_gate_selected.TabIndex = 2;
            // 
            // NUD_gate_Decay
            // 
            NUD_gate_Decay.Location = new Point(255, 85);
            NUD_gate_Decay.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            NUD_gate_Decay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NUD_gate_Decay.Name = "NUD_gate_Decay";
            NUD_gate_Decay.Size = new Size(71, 25);
            NUD_gate_Decay.TabIndex = 116;
            NUD_gate_Decay.TextAlign = HorizontalAlignment.Center;
            NUD_gate_Decay.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label2
            // 
            label2.Location = new Point(8, 85);
            label2.Name = "label2";
            label2.Size = new Size(240, 23);
            label2.TabIndex = 117;
            label2.Text = "Decadimento passaggi non gestiti (sec)";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cb_gate_exit
            // 
            cb_gate_exit.AutoSize = true;
            cb_gate_exit.Location = new Point(94, 61);
            cb_gate_exit.Name = "cb_gate_exit";
            cb_gate_exit.Size = new Size(62, 21);
            cb_gate_exit.TabIndex = 2;
            cb_gate_exit.Text = "Uscita";
            cb_gate_exit.UseVisualStyleBackColor = true;
            // 
            // cb_gate_entry
            // 
            cb_gate_entry.AutoSize = true;
            cb_gate_entry.Location = new Point(11, 61);
            cb_gate_entry.Name = "cb_gate_entry";
            cb_gate_entry.Size = new Size(68, 21);
            cb_gate_entry.TabIndex = 1;
            cb_gate_entry.Text = "Entrata";
            cb_gate_entry.UseVisualStyleBackColor = true;
            // 
            // bu_gate_undo
            // 
            bu_gate_undo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bu_gate_undo.Image = CydaTia.Properties.Resources.reset_black_32x32;
            bu_gate_undo.ImageAlign = ContentAlignment.TopCenter;
            bu_gate_undo.Location = new Point(244, 131);
            bu_gate_undo.Name = "bu_gate_undo";
            bu_gate_undo.Size = new Size(82, 61);
            bu_gate_undo.TabIndex = 102;
            bu_gate_undo.Text = "Annulla";
            bu_gate_undo.TextAlign = ContentAlignment.BottomCenter;
            bu_gate_undo.UseVisualStyleBackColor = true;
            bu_gate_undo.Click += new System.EventHandler(bu_gate_undo_Click);
            // 
            // bu_gate_del
            // 
            bu_gate_del.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bu_gate_del.Image = CydaTia.Properties.Resources.del_black;
            bu_gate_del.ImageAlign = ContentAlignment.TopCenter;
            bu_gate_del.Location = new Point(11, 131);
            bu_gate_del.Name = "bu_gate_del";
            bu_gate_del.Size = new Size(82, 61);
            bu_gate_del.TabIndex = 103;
            bu_gate_del.Text = "Rimuovi";
            bu_gate_del.TextAlign = ContentAlignment.BottomCenter;
            bu_gate_del.UseVisualStyleBackColor = true;
            bu_gate_del.Click += new System.EventHandler(bu_gate_del_Click);
            // 
            // bu_gate_save
            // 
            bu_gate_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bu_gate_save.Image = CydaTia.Properties.Resources.save_black;
            bu_gate_save.ImageAlign = ContentAlignment.TopCenter;
            bu_gate_save.Location = new Point(156, 131);
            bu_gate_save.Name = "bu_gate_save";
            bu_gate_save.Size = new Size(82, 61);
            bu_gate_save.TabIndex = 101;
            bu_gate_save.Text = "Salva";
            bu_gate_save.TextAlign = ContentAlignment.BottomCenter;
            bu_gate_save.UseVisualStyleBackColor = true;
            bu_gate_save.Click += new System.EventHandler(bu_gate_save_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 9);
            label5.Name = "label5";
            label5.Size = new Size(102, 17);
            label5.TabIndex = 1;
            label5.Text = "Nome del varco";
            // 
            // tb_gate_name
            // 
            tb_gate_name.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tb_gate_name.Location = new Point(11, 30);
            tb_gate_name.MaxLength = 80;
            tb_gate_name.Name = "tb_gate_name";
            tb_gate_name.Size = new Size(315, 25);
            tb_gate_name.TabIndex = 0;
            // 
            // lv_gates
            // 
            lv_gates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lv_gates.HideSelection = false;
            lv_gates.Location = new Point(6, 58);
            lv_gates.Name = "lv_gates";
            lv_gates.Size = new Size(326, 562);
            lv_gates.TabIndex = 0;
            lv_gates.UseCompatibleStateImageBehavior = false;
            lv_gates.SelectedIndexChanged += new System.EventHandler(lv_gates_SelectedIndexChanged);
            // 
            // tp_areas
            // 
            tp_areas.BackgroundImage = CydaTia.Properties.Resources.bg_bn;
            tp_areas.Controls.Add(flp_area_gates);
            tp_areas.Controls.Add(pa_area_selected);
            tp_areas.Controls.Add(flp_areas);
            tp_areas.Controls.Add(lv_areas);
            tp_areas.Location = new Point(4, 36);
            tp_areas.Name = "tp_areas";
            tp_areas.Padding = new Padding(3);
            tp_areas.Size = new Size(678, 626);
            tp_areas.TabIndex = 5;
            tp_areas.Text = "Aree";
            tp_areas.UseVisualStyleBackColor = true;
            // 
            // flp_area_gates
            // 
            flp_area_gates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            flp_area_gates.Controls.Add(pa_area_add_gate);
            flp_area_gates.Location = new Point(338, 292);
            flp_area_gates.Name = "flp_area_gates";
            flp_area_gates.Size = new Size(334, 326);
            flp_area_gates.TabIndex = 3;
            // 
            // pa_area_add_gate
            // 
            pa_area_add_gate.BackColor = Color.LightSteelBlue;
            pa_area_add_gate.Controls.Add(label20);
            pa_area_add_gate.Controls.Add(bu_area_add_gate);
            pa_area_add_gate.Controls.Add(cbox_area_gates);
            pa_area_add_gate.Location = new Point(3, 3);
            pa_area_add_gate.Name = "pa_area_add_gate";
            pa_area_add_gate.Size = new Size(329, 51);
            pa_area_add_gate.TabIndex = 0;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new Point(3, 3);
            label20.Name = "label20";
            label20.Size = new Size(219, 17);
            label20.TabIndex = 13;
            label20.Text = "Aggiungi un varco a questa area ...";
            // 
            // bu_area_add_gate
            // 
            bu_area_add_gate.Image = CydaTia.Properties.Resources.add_4_16x16;
            bu_area_add_gate.Location = new Point(295, 21);
            bu_area_add_gate.Name = "bu_area_add_gate";
            bu_area_add_gate.Size = new Size(28, 28);
            bu_area_add_gate.TabIndex = 12;
            bu_area_add_gate.UseVisualStyleBackColor = true;
            bu_area_add_gate.Click += new System.EventHandler(bu_area_add_gate_Click);
            // 
            // cbox_area_gates
            // 
            cbox_area_gates.DropDownStyle = ComboBoxStyle.DropDownList;
            cbox_area_gates.FormattingEnabled = true;
            cbox_area_gates.Location = new Point(3, 23);
            cbox_area_gates.Name = "cbox_area_gates";
            cbox_area_gates.Size = new Size(276, 25);
            cbox_area_gates.TabIndex = 11;
            cbox_area_gates.SelectionChangeCommitted += new System.EventHandler(cbox_area_gates_SelectionChangeCommitted);
            // 
            // pa_area_selected
            // 
            pa_area_selected.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pa_area_selected.BackColor = Color.Ivory;
            pa_area_selected.Controls.Add(label3);
            pa_area_selected.Controls.Add(NUD_area_Max);
            pa_area_selected.Controls.Add(cb_area_store_counter);
            pa_area_selected.Controls.Add(cb_area_daily_reset);
            pa_area_selected.Controls.Add(cb_area_startup_auto);
            pa_area_selected.Controls.Add(cb_area_monitor);
            pa_area_selected.Controls.Add(bu_area_undo);
            pa_area_selected.Controls.Add(bu_area_del);
            pa_area_selected.Controls.Add(bu_area_save);
            pa_area_selected.Controls.Add(label19);
            pa_area_selected.Controls.Add(tb_area_name);
            pa_area_selected.Location = new Point(338, 6);
            pa_area_selected.Name = "pa_area_selected";
            pa_area_selected.Size = new Size(334, 280);
            pa_area_selected.TabIndex = 2;
            // 
            // label3
            // 
            label3.Location = new Point(8, 170);
            label3.Name = "label3";
            label3.Size = new Size(240, 23);
            label3.TabIndex = 117;
            label3.Text = "Affollamento massimo consentito";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // NUD_area_Max
            // 
            NUD_area_Max.Location = new Point(255, 170);
            NUD_area_Max.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            NUD_area_Max.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NUD_area_Max.Name = "NUD_area_Max";
            NUD_area_Max.Size = new Size(71, 25);
            NUD_area_Max.TabIndex = 5;
            NUD_area_Max.TextAlign = HorizontalAlignment.Center;
            NUD_area_Max.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // cb_area_store_counter
            // 
            cb_area_store_counter.AutoSize = true;
            cb_area_store_counter.Location = new Point(11, 113);
            cb_area_store_counter.Name = "cb_area_store_counter";
            cb_area_store_counter.Size = new Size(279, 21);
            cb_area_store_counter.TabIndex = 3;
            cb_area_store_counter.Text = "Mantieni in memoria gli ingressi del giorno";
            cb_area_store_counter.UseVisualStyleBackColor = true;
            // 
            // cb_area_daily_reset
            // 
            cb_area_daily_reset.AutoSize = true;
            cb_area_daily_reset.Location = new Point(11, 137);
            cb_area_daily_reset.Name = "cb_area_daily_reset";
            cb_area_daily_reset.Size = new Size(322, 21);
            cb_area_daily_reset.TabIndex = 4;
            cb_area_daily_reset.Text = "Azzeramento giornaliero automatico a mezzanotte";
            cb_area_daily_reset.UseVisualStyleBackColor = true;
            // 
            // cb_area_startup_auto
            // 
            cb_area_startup_auto.AutoSize = true;
            cb_area_startup_auto.Location = new Point(11, 89);
            cb_area_startup_auto.Name = "cb_area_startup_auto";
            cb_area_startup_auto.Size = new Size(301, 21);
            cb_area_startup_auto.TabIndex = 2;
            cb_area_startup_auto.Text = "Avvia automaticamente il contatore all'apertura";
            cb_area_startup_auto.UseVisualStyleBackColor = true;
            // 
            // cb_area_monitor
            // 
            cb_area_monitor.AutoSize = true;
            cb_area_monitor.Location = new Point(11, 65);
            cb_area_monitor.Name = "cb_area_monitor";
            cb_area_monitor.Size = new Size(134, 21);
            cb_area_monitor.TabIndex = 1;
            cb_area_monitor.Text = "Visualizza Monitor";
            cb_area_monitor.UseVisualStyleBackColor = true;
            // 
            // bu_area_undo
            // 
            bu_area_undo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bu_area_undo.Image = CydaTia.Properties.Resources.reset_black_32x32;
            bu_area_undo.ImageAlign = ContentAlignment.TopCenter;
            bu_area_undo.Location = new Point(244, 213);
            bu_area_undo.Name = "bu_area_undo";
            bu_area_undo.Size = new Size(82, 61);
            bu_area_undo.TabIndex = 12;
            bu_area_undo.Text = "Annulla";
            bu_area_undo.TextAlign = ContentAlignment.BottomCenter;
            bu_area_undo.UseVisualStyleBackColor = true;
            bu_area_undo.Click += new System.EventHandler(bu_area_undo_Click);
            // 
            // bu_area_del
            // 
            bu_area_del.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bu_area_del.Image = CydaTia.Properties.Resources.del_black;
            bu_area_del.ImageAlign = ContentAlignment.TopCenter;
            bu_area_del.Location = new Point(11, 213);
            bu_area_del.Name = "bu_area_del";
            bu_area_del.Size = new Size(82, 61);
            bu_area_del.TabIndex = 13;
            bu_area_del.Text = "Rimuovi";
            bu_area_del.TextAlign = ContentAlignment.BottomCenter;
            bu_area_del.UseVisualStyleBackColor = true;
            bu_area_del.Click += new System.EventHandler(bu_area_del_Click);
            // 
            // bu_area_save
            // 
            bu_area_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bu_area_save.Image = CydaTia.Properties.Resources.save_black;
            bu_area_save.ImageAlign = ContentAlignment.TopCenter;
            bu_area_save.Location = new Point(156, 213);
            bu_area_save.Name = "bu_area_save";
            bu_area_save.Size = new Size(82, 61);
            bu_area_save.TabIndex = 11;
            bu_area_save.Text = "Salva";
            bu_area_save.TextAlign = ContentAlignment.BottomCenter;
            bu_area_save.UseVisualStyleBackColor = true;
            bu_area_save.Click += new System.EventHandler(bu_area_save_Click);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(3, 9);
            label19.Name = "label19";
            label19.Size = new Size(98, 17);
            label19.TabIndex = 1;
            label19.Text = "Nome dell'area";
            // 
            // tb_area_name
            // 
            tb_area_name.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tb_area_name.Location = new Point(11, 30);
            tb_area_name.MaxLength = 50;
            tb_area_name.Name = "tb_area_name";
            tb_area_name.Size = new Size(315, 25);
            tb_area_name.TabIndex = 0;
            // 
            // flp_areas
            // 
            flp_areas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flp_areas.Controls.Add(bu_area_add);
            flp_areas.Location = new Point(6, 6);
            flp_areas.Name = "flp_areas";
            flp_areas.Size = new Size(326, 49);
            flp_areas.TabIndex = 1;
            // 
            // bu_area_add
            // 
            bu_area_add.Image = CydaTia.Properties.Resources.symbol_add_32;
            bu_area_add.ImageAlign = ContentAlignment.MiddleLeft;
            bu_area_add.Location = new Point(3, 3);
            bu_area_add.Name = "bu_area_add";
            bu_area_add.Size = new Size(127, 43);
            bu_area_add.TabIndex = 3;
            bu_area_add.Text = "Nuova   \r\nArea    ";
            bu_area_add.TextAlign = ContentAlignment.MiddleRight;
            bu_area_add.UseVisualStyleBackColor = true;
            bu_area_add.Click += new System.EventHandler(bu_area_add_Click);
            // 
            // lv_areas
            // 
            lv_areas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lv_areas.HideSelection = false;
            lv_areas.Location = new Point(6, 58);
            lv_areas.Name = "lv_areas";
            lv_areas.Size = new Size(326, 562);
            lv_areas.TabIndex = 0;
            lv_areas.UseCompatibleStateImageBehavior = false;
            lv_areas.SelectedIndexChanged += new System.EventHandler(lv_areas_SelectedIndexChanged);
            // 
            // tp_settings
            // 
            tp_settings.BackgroundImage = CydaTia.Properties.Resources.bg_bn;
            tp_settings.Controls.Add(pa_debug);
            tp_settings.Controls.Add(label17);
            tp_settings.Controls.Add(panel1);
            tp_settings.Location = new Point(4, 36);
            tp_settings.Name = "tp_settings";
            tp_settings.Padding = new Padding(3);
            tp_settings.Size = new Size(678, 626);
            tp_settings.TabIndex = 4;
            tp_settings.Text = "Impostazioni";
            tp_settings.UseVisualStyleBackColor = true;
            // 
            // pa_debug
            // 
            pa_debug.BackColor = Color.MistyRose;
            pa_debug.Controls.Add(CB_debug_links);
            pa_debug.Controls.Add(button2);
            pa_debug.Controls.Add(button1);
            pa_debug.Controls.Add(label18);
            pa_debug.Location = new Point(402, 366);
            pa_debug.Name = "pa_debug";
            pa_debug.Size = new Size(194, 190);
            pa_debug.TabIndex = 31;
            pa_debug.Visible = false;
            // 
            // CB_debug_links
            // 
            CB_debug_links.DropDownStyle = ComboBoxStyle.DropDownList;
            CB_debug_links.FormattingEnabled = true;
            CB_debug_links.Location = new Point(10, 40);
            CB_debug_links.Name = "CB_debug_links";
            CB_debug_links.Size = new Size(142, 25);
            CB_debug_links.TabIndex = 3;
            // 
            // button2
            // 
            button2.Location = new Point(84, 71);
            button2.Name = "button2";
            button2.Size = new Size(68, 30);
            button2.TabIndex = 2;
            button2.Text = "Esci";
            button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.Location = new Point(10, 71);
            button1.Name = "button1";
            button1.Size = new Size(68, 30);
            button1.TabIndex = 1;
            button1.Text = "Entra";
            button1.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label18.Location = new Point(6, 4);
            label18.Name = "label18";
            label18.Size = new Size(101, 21);
            label18.TabIndex = 0;
            label18.Text = "-DEBUG ON-";
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label17.Font = new Font("Segoe UI Semibold", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new Point(3, 583);
            label17.Name = "label17";
            label17.Size = new Size(669, 40);
            label17.TabIndex = 27;
            label17.Text = "www.vendor.example";
            label17.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Ivory;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(NUD_port);
            panel1.Location = new Point(18, 15);
            panel1.Name = "panel1";
            panel1.Size = new Size(578, 49);
            panel1.TabIndex = 2;
            // 
            // label1
            // 
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Size = new Size(400, 17);
            label1.TabIndex = 24;
            label1.Text = "SNMP Socket Port";
            // 
            // NUD_port
            // 
            NUD_port.Location = new Point(462, 13);
            NUD_port.Margin = new Padding(3, 4, 3, 4);
            NUD_port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            NUD_port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NUD_port.Name = "NUD_port";
            NUD_port.Size = new Size(96, 25);
            NUD_port.TabIndex = 23;
            NUD_port.TextAlign = HorizontalAlignment.Center;
            NUD_port.Value = new decimal(new int[] { 162, 0, 0, 0 });
            // 
            // tp_logs
            // 
            tp_logs.Controls.Add(TB_Logs);
            tp_logs.Controls.Add(label4);
            tp_logs.Location = new Point(4, 36);
            tp_logs.Name = "tp_logs";
            tp_logs.Padding = new Padding(3);
            tp_logs.Size = new Size(678, 626);
            tp_logs.TabIndex = 6;
            tp_logs.Text = "Eventi";
            tp_logs.UseVisualStyleBackColor = true;
            // 
            // TB_Logs
            // 
            TB_Logs.BackColor = Color.White;
            TB_Logs.Dock = DockStyle.Fill;
            TB_Logs.Location = new Point(3, 20);
            TB_Logs.Margin = new Padding(3, 4, 3, 4);
            TB_Logs.Multiline = true;
            TB_Logs.Name = "TB_Logs";
            TB_Logs.ReadOnly = true;
            TB_Logs.ScrollBars = ScrollBars.Both;
            TB_Logs.Size = new Size(672, 603);
            TB_Logs.TabIndex = 16;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Top;
            label4.Location = new Point(3, 3);
            label4.Name = "label4";
            label4.Size = new Size(102, 17);
            label4.TabIndex = 17;
            label4.Text = "Monitor Sensori";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label21.Location = new Point(15, 12);
            label21.Name = "label21";
            label21.Size = new Size(189, 25);
            label21.TabIndex = 13;
            label21.Text = "Monitoraggio SNMP";
            // 
            // FMain
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(686, 666);
            Controls.Add(tc_main);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new Size(660, 705);
            Name = "FMain";
            Text = "lanneVex CydaTia Management Software";
            FormClosing += new FormClosingEventHandler(FMain_FormClosing);
            Load += new System.EventHandler(FMain_Load);
            tc_main.ResumeLayout(false);
            tp_count.ResumeLayout(false);
            pa_counter.ResumeLayout(false);
            pa_counter.PerformLayout();
            tp_devices.ResumeLayout(false);
            flp_devices.ResumeLayout(false);
            pa_device_selected.ResumeLayout(false);
            pa_device_selected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nud_device_digital).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_device_analog).EndInit();
            tp_gates.ResumeLayout(false);
            flp_combo.ResumeLayout(false);
            pa_combo_in.ResumeLayout(false);
            pa_combo_in.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pa_combo_out.ResumeLayout(false);
            pa_combo_out.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            flp_gates.ResumeLayout(false);
            pa_gate_selected.ResumeLayout(false);
            pa_gate_selected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_gate_Decay).EndInit();
            tp_areas.ResumeLayout(false);
            flp_area_gates.ResumeLayout(false);
            pa_area_add_gate.ResumeLayout(false);
            pa_area_add_gate.PerformLayout();
            pa_area_selected.ResumeLayout(false);
            pa_area_selected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_area_Max).EndInit();
            flp_areas.ResumeLayout(false);
            tp_settings.ResumeLayout(false);
            pa_debug.ResumeLayout(false);
            pa_debug.PerformLayout();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_port).EndInit();
            tp_logs.ResumeLayout(false);
            tp_logs.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private TabControl tc_main;
        private TabPage tp_count;
        private TabPage tp_gates;
        private TabPage tp_devices;
        private FlowLayoutPanel flp_gates;
        private Button bu_gate_add;
        private Button bu_gate_del;
        private Panel pa_gate_selected;
        private Label label5;
        private TextBox tb_gate_name;
        private ListView lv_gates;
        internal Button bu_gate_undo;
        internal Button bu_gate_save;
        private ListView lv_devices;
        private Button bu_device_new;
        private Panel pa_device_selected;
        private TextBox tb_device_serial;
        private Label label8;
        private ComboBox cb_device_type;
        private Label label7;
        private TextBox tb_device_name;
        private Label label6;
        private CheckBox cb_device_enabled;
        private TextBox tb_device_admin_password;
        private TextBox tb_device_admin_name;
        private NumericUpDown nud_device_digital;
        private NumericUpDown nud_device_analog;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label9;
        private Label label10;
        private IPAddressControlLib.IPAddressControl ip_device_addr;
        private Button bu_device_del;
        internal Button bu_device_undo;
        internal Button bu_device_save;
        private FlowLayoutPanel flp_devices;
        private CheckBox cb_gate_exit;
        private CheckBox cb_gate_entry;
        private FlowLayoutPanel flp_combo;
        private Panel pa_combo_in;
        private ComboBox cb_combo_in;
        private Label label14;
        private Panel pa_combo_out;
        private ComboBox cb_combo_out;
        private Label label15;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private TextBox tb_device_comkey;
        private Label label16;
        private TabPage tp_settings;
        private Button bu_listen;
        private Button bu_stop;
        private Label label1;
        private NumericUpDown NUD_port;
        private Panel panel1;
        private Panel pa_counter;
        private Label label17;
        private Panel pa_debug;
        private Button button2;
        private Button button1;
        private Label label18;
        private ComboBox CB_debug_links;
        private Label la_gate_combo_note;
        private TabPage tp_areas;
        private Panel pa_area_selected;
        private CheckBox cb_area_monitor;
        internal Button bu_area_undo;
        private Button bu_area_del;
        internal Button bu_area_save;
        private Label label19;
        private TextBox tb_area_name;
        private FlowLayoutPanel flp_areas;
        private Button bu_area_add;
        private ListView lv_areas;
        private TabPage tp_logs;
        private TextBox TB_Logs;
        private Label label4;
        private Panel pa_area_add_gate;
        private Label label20;
        private Button bu_area_add_gate;
        private ComboBox cbox_area_gates;
        private FlowLayoutPanel flp_area_gates;
        private Label label3;
        private NumericUpDown NUD_area_Max;
        private CheckBox cb_area_store_counter;
        private CheckBox cb_area_daily_reset;
        private CheckBox cb_area_startup_auto;
        private NumericUpDown NUD_gate_Decay;
        private Label label2;
        private FlowLayoutPanel flp_monitors;
        private Label label21;
    }
}
