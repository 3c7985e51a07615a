namespace CydaTia.Controls
{
    partial class AreaGateBox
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

        private void InitializeComponent()
        {
            this.la_GateName = new System.Windows.Forms.Label();
            this.La_GateDir = new System.Windows.Forms.Label();
            this.chb_areagate_inverti = new System.Windows.Forms.CheckBox();
            this.bu_areagate_delete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // la_GateName
            // 
            this.la_GateName.Dock = System.Windows.Forms.DockStyle.Top;
            this.la_GateName.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.la_GateName.Location = new System.Drawing.Point(0, 0);
            this.la_GateName.Name = "la_GateName";
            this.la_GateName.Size = new System.Drawing.Size(329, 20);
            this.la_GateName.TabIndex = 0;
            this.la_GateName.Text = "<GateName>";
            this.la_GateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // La_GateDir
            // 
            this.La_GateDir.Dock = System.Windows.Forms.DockStyle.Top;
            this.La_GateDir.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.La_GateDir.Location = new System.Drawing.Point(0, 20);
            this.La_GateDir.Name = "La_GateDir";
            this.La_GateDir.Size = new System.Drawing.Size(329, 19);
            this.La_GateDir.TabIndex = 1;
            this.La_GateDir.Text = "<GateDir>";
            this.La_GateDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chb_areagate_inverti
            // 
            this.chb_areagate_inverti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chb_areagate_inverti.Dock = System.Windows.Forms.DockStyle.Top;
            this.chb_areagate_inverti.Location = new System.Drawing.Point(0, 39);
            this.chb_areagate_inverti.Name = "chb_areagate_inverti";
            this.chb_areagate_inverti.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.chb_areagate_inverti.Size = new System.Drawing.Size(329, 24);
            this.chb_areagate_inverti.TabIndex = 2;
            this.chb_areagate_inverti.Text = "Usa logica invertita per Ingresso/Uscita";
            this.chb_areagate_inverti.UseVisualStyleBackColor = true;
            this.chb_areagate_inverti.CheckedChanged += new System.EventHandler(this.chb_areagate_inverti_CheckedChanged);
            // 
            // bu_areagate_delete
            // 
            this.bu_areagate_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bu_areagate_delete.BackColor = System.Drawing.Color.PowderBlue;
            this.bu_areagate_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bu_areagate_delete.FlatAppearance.BorderSize = 0;
            this.bu_areagate_delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DodgerBlue;
            this.bu_areagate_delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            this.bu_areagate_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bu_areagate_delete.Image = global::CydaTia.Properties.Resources.remove_1_16x16;
            this.bu_areagate_delete.Location = new System.Drawing.Point(300, 3);
            this.bu_areagate_delete.Name = "bu_areagate_delete";
            this.bu_areagate_delete.Size = new System.Drawing.Size(26, 26);
            this.bu_areagate_delete.TabIndex = 3;
            this.bu_areagate_delete.UseVisualStyleBackColor = false;
            this.bu_areagate_delete.Click += new System.EventHandler(this.bu_areagate_delete_Click);
            // 
            // AreaGateBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.bu_areagate_delete);
            this.Controls.Add(this.chb_areagate_inverti);
            this.Controls.Add(this.La_GateDir);
            this.Controls.Add(this.la_GateName);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AreaGateBox";
            this.Size = new System.Drawing.Size(329, 64);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label la_GateName;
        private System.Windows.Forms.Label La_GateDir;
        private System.Windows.Forms.CheckBox chb_areagate_inverti;
        private System.Windows.Forms.Button bu_areagate_delete;
    }
}
