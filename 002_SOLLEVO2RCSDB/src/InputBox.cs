/*
 * Modal prompt form with a centered question label above a text box, and OK and Cancel buttons
 * docked along the bottom; callers set l_vopros, show it, then read RezultValue.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;

namespace SOLLEVO._2RCS_Cfg
{
    public class InputBox : Form
    {
        private FlowLayoutPanel flowLayoutPanel1;
        private Button b_OK;
        private Button b_Cancel;
        public TextBox RezultValue;
        public Label l_vopros;
        private IContainer components = null;

        public InputBox()
        {
            InitializeComponent();
        }

        private void b_OK_Click(object sender, EventArgs e)
        {
            // The OK button already sets the form's result to OK; empty text turns that into
            // Cancel instead.
            if (RezultValue.Text == "") DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            flowLayoutPanel1 = new FlowLayoutPanel();
            b_OK = new Button();
            b_Cancel = new Button();
            RezultValue = new TextBox();
            l_vopros = new Label();
            flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(b_OK);
            flowLayoutPanel1.Controls.Add(b_Cancel);
            flowLayoutPanel1.Dock = DockStyle.Bottom;
            flowLayoutPanel1.Location = new Point(0, 43);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(220, 29);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // b_OK
            // 
            b_OK.DialogResult = DialogResult.OK;
            b_OK.Location = new Point(3, 3);
            b_OK.Name = "b_OK";
            b_OK.Size = new Size(130, 23);
            b_OK.TabIndex = 1;
            b_OK.Text = "Ok";
            b_OK.UseVisualStyleBackColor = true;
            b_OK.Click += new EventHandler(b_OK_Click);
            // 
            // b_Cancel
            // 
            b_Cancel.DialogResult = DialogResult.Cancel;
            b_Cancel.Location = new Point(139, 3);
            b_Cancel.Name = "b_Cancel";
            b_Cancel.Size = new Size(75, 23);
            b_Cancel.TabIndex = 2;
            b_Cancel.Text = "Отмена";
            b_Cancel.UseVisualStyleBackColor = true;
            // 
            // RezultValue
            // 
            RezultValue.Location = new Point(35, 16);
            RezultValue.Name = "RezultValue";
            RezultValue.Size = new Size(143, 20);
            RezultValue.TabIndex = 0;
            // 
            // l_vopros
            // 
            l_vopros.Dock = DockStyle.Top;
            l_vopros.Location = new Point(0, 0);
            l_vopros.Name = "l_vopros";
            l_vopros.Size = new Size(220, 13);
            l_vopros.TabIndex = 2;
            l_vopros.Text = "label1";
            l_vopros.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // InputBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(220, 72);
            this.ControlBox = false;
            this.Controls.Add(l_vopros);
            this.Controls.Add(RezultValue);
            this.Controls.Add(flowLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ввод значения";
            flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
