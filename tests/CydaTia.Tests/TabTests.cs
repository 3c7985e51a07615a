/*
 * Drives the Devices, Gates and Areas tabs through their click handlers and control values, then
 * checks the SQLite tables and list views. Helpers create a device or gate as a user would (new,
 * fill the fields, save) and read back the highest id with that name, so the newest row is found
 * even when names repeat. Combo boxes are read and picked by their shown text. Message boxes land
 * in app.boxes with the answer preset in app.answer, which tests set back to OK afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ToolKit;
using Xunit;

namespace CydaTia.Tests
{
    [Collection("app")]
    public class TabTests
    {
        readonly AppFixture app;
        public TabTests(AppFixture app) { this.app = app; }

        int Count(string sql, params object[] args)
        {
            // Returns one integer scalar from a new connection; used for counts, ids and single
            // column values.
            using (var cn = sqlite.NewCN()) return sqlite.Scalar<int>(cn, sql, args);
        }

        int NewDevice(string name, string ip, device_type type)
        {
            app.Click("bu_device_new_Click");
            app.Ui(() =>
            {
                app.Get<TextBox>("tb_device_name").Text = name;
                app.Get<IPAddressControlLib.IPAddressControl>("ip_device_addr").Text = ip;
                common.SelectComboElement(app.Get<ComboBox>("cb_device_type"), type);
            });
            app.Click("bu_device_save_Click");
            // The highest id with this name is the row just saved.
            return Count("SELECT Max(dev_id) FROM Devices WHERE dev_name = @n", name);
        }

        [Fact]
        public void DevicesTab()
        {
            app.Click("bu_device_new_Click");
            Assert.Equal("Nuovo dispositivo", app.Ui(() => app.Get<TextBox>("tb_device_name").Text));
            // A new device starts with placeholder name and community.
            Assert.Equal("public", app.Ui(() => app.Get<TextBox>("tb_device_comkey").Text));

            int a = NewDevice("Dev 122B", "127.0.0.2", device_type.CydaTia_tcw122b);
            int b = NewDevice("Dev 241", "127.0.0.3", device_type.CydaTia_tcw241);
            // A tcw122b device gets 2 input rows and a tcw241 gets 4.
            Assert.Equal(2, Count("SELECT Count(*) FROM Inputs WHERE in_dev_id = @d", a));
            Assert.Equal(4, Count("SELECT Count(*) FROM Inputs WHERE in_dev_id = @d", b));
            Assert.Equal(2, Count("SELECT dev_type FROM Devices WHERE dev_id = @d", b));
            // List items are keyed by the id as a string. The device just saved is the only one
            // selected, and its fields are shown.
            var item = app.Ui(() => app.Get<ListView>("lv_devices").Items[b.ToString()]);
            Assert.Equal(1, app.Ui(() => item.ImageIndex));
            Assert.True(app.Ui(() => item.Selected));
            Assert.Equal(1, app.Ui(() => app.Get<ListView>("lv_devices").SelectedItems.Count));
            Assert.Equal("127.0.0.3", app.Ui(() => app.Get<IPAddressControlLib.IPAddressControl>("ip_device_addr").Text));

            // undo restores the fields of the selected device
            app.Ui(() => app.Get<TextBox>("tb_device_name").Text = "changed");
            app.Click("bu_device_undo_Click");
            Assert.Equal("Dev 241", app.Ui(() => app.Get<TextBox>("tb_device_name").Text));

            // delete asks; No keeps it, Yes removes the device and its inputs
            app.answer = DialogResult.No;
            // With No the device and its 4 inputs stay; with Yes both are removed.
            app.Click("bu_device_del_Click");
            Assert.Equal(4, Count("SELECT Count(*) FROM Inputs WHERE in_dev_id = @d", b));
            app.answer = DialogResult.Yes;
            app.Click("bu_device_del_Click");
            Assert.Equal("Conferma rimozione dispositivo: Rimuovere il dispositivo selezionato?", app.boxes.Last());
            Assert.Equal(0, Count("SELECT Count(*) FROM Devices WHERE dev_id = @d", b));
            Assert.Equal(0, Count("SELECT Count(*) FROM Inputs WHERE in_dev_id = @d", b));
            // Set back to OK so later message boxes are not answered Yes.
            app.answer = DialogResult.OK;
        }

        [Theory]
        [InlineData("", "public", "1.2.3.4", "Campo richiesto: Il nome dispositivo non può essere vuoto")]
        [InlineData("Dev X", " ", "1.2.3.4", "Campo richiesto: Impostare una chiave Community")]
        [InlineData("Dev X", "public", "abc", "Campo non valido: Indirizzo IP non valido")]
        public void DeviceSaveRefusals(string name, string community, string ip, string message)
        {
            int before = Count("SELECT Count(*) FROM Devices");
            app.Click("bu_device_new_Click");
            app.Ui(() =>
            {
                app.Get<TextBox>("tb_device_name").Text = name;
                app.Get<TextBox>("tb_device_comkey").Text = community;
                app.Get<IPAddressControlLib.IPAddressControl>("ip_device_addr").Text = ip;
            });
            app.Click("bu_device_save_Click");
            Assert.Equal(message, app.boxes.Last());
            // A refused save writes no row.
            Assert.Equal(before, Count("SELECT Count(*) FROM Devices"));
        }

        [Fact]
        public void DeviceTypeChangeAddsOrDropsInputs()
        {
            int a = NewDevice("Dev type", "127.0.0.4", device_type.CydaTia_tcw122b);
            // The device from NewDevice is still selected, so this save updates it.
            app.Ui(() => common.SelectComboElement(app.Get<ComboBox>("cb_device_type"), device_type.CydaTia_tcw241));
            app.Click("bu_device_save_Click");
            // Switching to tcw241 adds sensors 3 and 4, and switching back drops them.
            Assert.Equal("1,2,3,4", string.Join(",", Sensors(a)));
            app.Ui(() => common.SelectComboElement(app.Get<ComboBox>("cb_device_type"), device_type.CydaTia_tcw122b));
            app.Click("bu_device_save_Click");
            Assert.Equal("1,2", string.Join(",", Sensors(a)));
        }

        int[] Sensors(int dev)
        {
            using (var cn = sqlite.NewCN())
                return sqlite.FillDT(cn, "SELECT in_sensor FROM Inputs WHERE in_dev_id = @d ORDER BY in_sensor", dev).Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToInt()).ToArray();
        }
    
        int NewGate(string name, bool entry, bool exit)
        {
            app.Click("bu_gate_add_Click");
            app.Ui(() =>
            {
                app.Get<TextBox>("tb_gate_name").Text = name;
                app.Get<CheckBox>("cb_gate_entry").Checked = entry;
                app.Get<CheckBox>("cb_gate_exit").Checked = exit;
                app.Get<NumericUpDown>("NUD_gate_Decay").Value = 5;
            });
            app.Click("bu_gate_save_Click");
            return Count("SELECT Max(gate_id) FROM Gates WHERE gate_name = @n", name);
        }

        string[] Offered(string combo)
        {
            // Uses GetItemText, so the strings are the ones shown in the list.
            return app.Ui(() => { var cb = app.Get<ComboBox>(combo); return cb.Items.Cast<object>().Select(cb.GetItemText).ToArray(); });
        }

        void Pick(string combo, string text)
        {
            // Sets SelectedIndex by shown text, giving -1 when the text is absent. The change runs
            // the form's selection handler, which links the input at once.
            app.Ui(() => { var cb = app.Get<ComboBox>(combo); cb.SelectedIndex = cb.Items.Cast<object>().Select(cb.GetItemText).ToList().IndexOf(text); });
        }

        int Linked(int gate, direction dir)
        {
            return Count("SELECT Count(*) FROM Inputs WHERE in_gate_id = @g AND in_direction = @d", gate, dir);
        }

        [Fact]
        public void GatesTabWithSensors()
        {
            NewDevice("Dev gates", "127.0.0.6", device_type.CydaTia_tcw122b);
            int g = NewGate("Varco sensori", true, true);
            // The decay of 5 typed in NewGate is stored, and the icon index is 3 for a two-way
            // gate.
            Assert.Equal(5, Count("SELECT gate_decay FROM Gates WHERE gate_id = @g", g));
            Assert.Equal(3, app.Ui(() => app.Get<ListView>("lv_gates").Items[g.ToString()].ImageIndex));
            // The first choice is the unassigned entry.
            Assert.Equal("Non assegnato", Offered("cb_combo_in")[0]);
            Assert.Contains("DigInput_1 su Dev gates", Offered("cb_combo_in"));

            Pick("cb_combo_in", "DigInput_1 su Dev gates");
            Assert.Equal(1, Linked(g, direction.entry));
            // An input already linked as the entry is no longer offered for the exit.
            Assert.DoesNotContain("DigInput_1 su Dev gates", Offered("cb_combo_out"));
            Pick("cb_combo_out", "DigInput_2 su Dev gates");
            Assert.Equal(1, Linked(g, direction.exit));
            // Choosing the unassigned entry removes the exit link.
            Pick("cb_combo_out", "Non assegnato");
            Assert.Equal(0, Linked(g, direction.exit));
            Pick("cb_combo_out", "DigInput_2 su Dev gates");

            // unchecking a direction and saving unlinks the input on it
            app.Ui(() => app.Get<CheckBox>("cb_gate_exit").Checked = false);
            app.Click("bu_gate_save_Click");
            Assert.Equal(0, Linked(g, direction.exit));
            Assert.Equal(1, Linked(g, direction.entry));
            // With only the entry left, the icon index becomes 1.
            Assert.Equal(1, app.Ui(() => app.Get<ListView>("lv_gates").Items[g.ToString()].ImageIndex));

            // delete unlinks its inputs and removes it from areas
            using (var cn = sqlite.NewCN()) sqlite.Execute(cn, "INSERT INTO Area_Gates (ag_area_id, ag_gate_id, ag_reverse) VALUES (99, @g, 0)", g);
            // The Area_Gates row for area 99 needs no such area; deleting the gate still removes
            // it.
            app.answer = DialogResult.Yes;
            app.Click("bu_gate_del_Click");
            app.answer = DialogResult.OK;
            Assert.Equal(0, Count("SELECT Count(*) FROM Gates WHERE gate_id = @g", g));
            Assert.Equal(0, Count("SELECT Count(*) FROM Inputs WHERE in_gate_id = @g", g));
            Assert.Equal(0, Count("SELECT Count(*) FROM Area_Gates WHERE ag_gate_id = @g", g));
        }

        [Fact]
        public void DisablingADeviceAsksThenUnlinksItsInputs()
        {
            int d = NewDevice("Dev off", "127.0.0.7", device_type.CydaTia_tcw122b);
            int g = NewGate("Varco off", true, false);
            Pick("cb_combo_in", "DigInput_1 su Dev off");
            Assert.Equal(1, Linked(g, direction.entry));

            // Selecting the list item loads the device into the fields before the enabled box is
            // cleared.
            app.Ui(() => app.Get<ListView>("lv_devices").Items[d.ToString()].Selected = true);
            app.Ui(() => app.Get<CheckBox>("cb_device_enabled").Checked = false);
            app.answer = DialogResult.No;
            app.Click("bu_device_save_Click");
            Assert.StartsWith("Disattivazione dispositivo: Disabilitando il dispositivo 'Dev off'", app.boxes.Last());
            // No keeps the device enabled and its input linked.
            Assert.Equal(1, Count("SELECT dev_state FROM Devices WHERE dev_id = @d", d));
            app.answer = DialogResult.Yes;
            app.Click("bu_device_save_Click");
            app.answer = DialogResult.OK;
            // Yes disables the device, unlinks its inputs and changes its icon to index 0.
            Assert.Equal(0, Count("SELECT dev_state FROM Devices WHERE dev_id = @d", d));
            Assert.Equal(0, Linked(g, direction.entry));
            Assert.Equal(0, app.Ui(() => app.Get<ListView>("lv_devices").Items[d.ToString()].ImageIndex));
        }

        [Fact]
        public void AreasTabWithGates()
        {
            int g = NewGate("Varco area", true, false);
            app.Click("bu_area_add_Click");
            app.Ui(() =>
            {
                app.Get<TextBox>("tb_area_name").Text = "Area test";
                app.Get<CheckBox>("cb_area_startup_auto").Checked = true;
                app.Get<CheckBox>("cb_area_store_counter").Checked = true;
                app.Get<NumericUpDown>("NUD_area_Max").Value = 25;
            });
            app.Click("bu_area_save_Click");
            int a = Count("SELECT Max(area_id) FROM Areas WHERE area_name = 'Area test'");
            // Monitoring and daily reset are on by default, since the form only set autostart,
            // store counter and maximum.
            Assert.Equal(1, Count("SELECT Count(*) FROM Areas WHERE area_id = @a AND area_monitor = 1 AND area_autostart = 1 AND area_daily_reset = 1 AND area_store_counter = 1 AND area_max_clients = 25", a));
            Assert.Equal(1, app.Ui(() => app.Get<ListView>("lv_areas").Items[a.ToString()].ImageIndex));

            Assert.Contains("Varco area", Offered("cbox_area_gates"));
            Pick("cbox_area_gates", "Varco area");
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is called directly.
            app.Click("cbox_area_gates_SelectionChangeCommitted");
            app.Click("bu_area_add_gate_Click");
            Assert.Equal(1, Count("SELECT Count(*) FROM Area_Gates WHERE ag_area_id = @a AND ag_gate_id = @g", a, g));
            // A gate already in the area is no longer offered.
            Assert.DoesNotContain("Varco area", Offered("cbox_area_gates"));

            var box = app.Ui(() => app.Get<FlowLayoutPanel>("flp_area_gates").Controls.OfType<CydaTia.Controls.AreaGateBox>().Single());
            Assert.Equal("Solo Ingresso", app.Ui(() => AppFixture.Field<Label>(box, "La_GateDir").Text));
            // Inverting flips the shown direction and stores ag_reverse 1 at once, with no save
            // click.
            app.Ui(() => AppFixture.Field<CheckBox>(box, "chb_areagate_inverti").Checked = true);
            Assert.Equal("Solo Uscita", app.Ui(() => AppFixture.Field<Label>(box, "La_GateDir").Text));
            Assert.Equal(1, Count("SELECT ag_reverse FROM Area_Gates WHERE ag_area_id = @a", a));

            // Removing the box deletes the link row and offers the gate again.
            app.Ui(() => AppFixture.Invoke(box, "bu_areagate_delete_Click"));
            Assert.Equal(0, Count("SELECT Count(*) FROM Area_Gates WHERE ag_area_id = @a", a));
            Assert.Contains("Varco area", Offered("cbox_area_gates"));

            app.answer = DialogResult.Yes;
            app.Click("bu_area_del_Click");
            app.answer = DialogResult.OK;
            Assert.Equal(0, Count("SELECT Count(*) FROM Areas WHERE area_id = @a", a));
        }
    }
}
