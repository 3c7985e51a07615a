/*
 * Shows a borderless, topmost wait form with an animated image and the text held in description.
 * Closes reported as user closes are refused unless DialogResult is set, so the owner must set
 * DialogResult to end it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ToolKit;

namespace CydaTia
{
    public class dlgWait : Form
    {

        #region "Construction"

        public dlgWait () : base()
        {
            InitializeComponent();
        }


        internal bool IsOpen = false;
        /// <summary>
        /// Read once in the Load handler, so it must be set before the form is shown; later changes
        /// do not reach the label.
        /// </summary>
        internal string description = "";
        private void dlgWait_Load(object sender, EventArgs e)
        {
            this.Icon = APP.icon;
            this.labOperation.Text = description;
        }
        private void dlgWait_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes reported as UserClosing are cancelled unless they carry a DialogResult (Mono
            // reports setting DialogResult as UserClosing); other reasons, such as
            // WindowsShutDown, still close the form.
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }

        #endregion


        #region "Chamado pelo Designer"

        //Form esta substituindo Dispose para limpar a lista de componentes.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label labOperation;
        internal System.Windows.Forms.Label Lb_Image;
        internal System.Windows.Forms.Label Lb_Desc;
        //NOTA: O procedimento a seguir é exigido pelo Windows Form Designer
        //Pode ser modificado usando o Windows Form Designer.  
        //Não o modifique usando o editor de códigos.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Panel1 = new System.Windows.Forms.Panel();
            this.labOperation = new System.Windows.Forms.Label();
            this.Lb_Image = new System.Windows.Forms.Label();
            this.Lb_Desc = new System.Windows.Forms.Label();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.labOperation);
            this.Panel1.Controls.Add(this.Lb_Image);
            this.Panel1.Controls.Add(this.Lb_Desc);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(2, 2);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(220, 182);
            this.Panel1.TabIndex = 4;
            this.Panel1.UseWaitCursor = true;
            // 
            // labOperation
            // 
            this.labOperation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labOperation.Font = new System.Drawing.Font("Dax-Regular", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labOperation.Location = new System.Drawing.Point(3, 128);
            this.labOperation.Name = "labOperation";
            this.labOperation.Size = new System.Drawing.Size(212, 18);
            this.labOperation.TabIndex = 3;
            this.labOperation.Text = "?";
            this.labOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labOperation.UseWaitCursor = true;
            // 
            // Lb_Image
            // 
            this.Lb_Image.Image = global::CydaTia.Properties.Resources.gif_gear_crop_bw;
            this.Lb_Image.Location = new System.Drawing.Point(50, 3);
            this.Lb_Image.Name = "Lb_Image";
            this.Lb_Image.Size = new System.Drawing.Size(119, 108);
            this.Lb_Image.TabIndex = 1;
            this.Lb_Image.UseWaitCursor = true;
            // 
            // Lb_Desc
            // 
            this.Lb_Desc.AutoSize = true;
            this.Lb_Desc.Font = new System.Drawing.Font("Dax-Regular", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lb_Desc.Location = new System.Drawing.Point(67, 154);
            this.Lb_Desc.Name = "Lb_Desc";
            this.Lb_Desc.Size = new System.Drawing.Size(84, 18);
            this.Lb_Desc.TabIndex = 2;
            this.Lb_Desc.Text = "Please Wait";
            this.Lb_Desc.UseWaitCursor = true;
            // 
            // dlgWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(224, 186);
            this.Controls.Add(this.Panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgWait";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading...";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgWait_FormClosing);
            this.Load += new System.EventHandler(this.dlgWait_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
