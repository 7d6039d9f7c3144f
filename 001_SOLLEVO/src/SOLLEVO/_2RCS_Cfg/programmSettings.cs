/*
 * A settings dialog that buffers checkbox changes in private fields and writes them to the shared
 * data state only when OK is pressed. On Shown, loadForm refreshes both the boxes and the buffers
 * from data and Properties.Settings, and shows the two automatic-action boxes only when data.user
 * is 2. OK copies the buffers into data, adds or removes the expert-mode suffix in the main form
 * title, and saves packetCommand, plus ar and at for user 2, to Settings; ExpertMode and old_route
 * are kept in data only. Cancel closes without applying anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    public class programmSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pending values for the auto-restart and auto-tech options; they reach data and Settings
        /// only for user 2.
        /// </summary>
        private bool ar = false, at = false;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox autoRest_checkBox;
        private System.Windows.Forms.CheckBox autoTech_checkBox;
        public System.Windows.Forms.CheckBox expertMode_check;
        private System.Windows.Forms.CheckBox old_route_checkBox;
        /// <summary>
        /// Start values copied from data when the form is built; loadForm overwrites them on Shown.
        /// </summary>
        bool b = data.packetCommand;
        bool ex = data.ExpertMode;
        bool oldRoute = data.old_route;
        

        /// <summary>
        /// Необходимо для корректной работы дизайнера.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public programmSettings()
        {
            InitializeComponent();
            try
            {
                // Reads the two stored settings and discards them; any exception is swallowed so
                // construction still completes.
                var a = SOLLEVO._2RCS_Cfg.Properties.Settings.Default.ar;
                var a1 = SOLLEVO._2RCS_Cfg.Properties.Settings.Default.at;
          
            }catch{}
        }
        private void loadForm() 
        {
            // Setting Checked raises the CheckedChanged handlers when the value changes, so the
            // buffers would follow the boxes anyway; here they are also assigned directly.
            old_route_checkBox.Checked = data.old_route;
            oldRoute = data.old_route;
            b = data.packetCommand;
            ar = Properties.Settings.Default.ar;
            at = Properties.Settings.Default.at;
            ex = data.ExpertMode;
            
            checkBox1.Checked = data.packetCommand;
            expertMode_check.Checked = data.ExpertMode;

            // Hidden boxes leave ar and at as read from Settings, and button1_Click applies them
            // only for user 2.
            if (data.user == 2)
            {
                autoRest_checkBox.Visible = true;
                autoRest_checkBox.Checked =Properties.Settings.Default.ar;
                autoTech_checkBox.Visible = true;
                autoTech_checkBox.Checked = Properties.Settings.Default.at;
            }
            else
            {
                autoRest_checkBox.Visible = false;
                autoTech_checkBox.Visible = false;
            }
            
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
                b = true;
            else
                b = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            data.packetCommand = b;
            data.ExpertMode = ex;
            data.old_route = oldRoute;

            mainForm a = mainForm.getInstance();
            string s = " (режим эксперта)";
            // The suffix is added only if missing and removed only if present, so repeated OK
            // clicks leave at most one copy in the title.
            if (data.ExpertMode) 
            {
                if (a.Text.IndexOf(s) == -1)
                    a.Text += s;
            }
            else 
            {
                if(a.Text.IndexOf(s) != -1)
                    a.Text = a.Text.Replace(s, string.Empty);
            }

            Properties.Settings.Default.packetCommand = data.packetCommand;

            if (data.user == 2)
            {
                data.autoRestart = ar;
                data.autoTech = at;
                Properties.Settings.Default.ar = data.autoRestart;
                Properties.Settings.Default.at = data.autoTech;
            }
            // Persists only the Settings values assigned above; the expert-mode and old-route
            // choices are not among them.
            Properties.Settings.Default.Save();
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void autoTech_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            at = autoTech_checkBox.Checked;
        }

        private void autoRest_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            ar = autoRest_checkBox.Checked;
        }

        private void programmSettings_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void programmSettings_Shown(object sender, EventArgs e)
        {
            loadForm();
        }

        private void expertMode_check_CheckedChanged(object sender, EventArgs e)
        {
            ex = expertMode_check.Checked;
        }

        private void old_route_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            oldRoute = old_route_checkBox.Checked;
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.autoRest_checkBox = new System.Windows.Forms.CheckBox();
            this.autoTech_checkBox = new System.Windows.Forms.CheckBox();
            this.expertMode_check = new System.Windows.Forms.CheckBox();
            this.old_route_checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(42, 23);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(144, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Группирование команд";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(27, 105);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "ОК";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(118, 105);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // autoRest_checkBox
            // 
            this.autoRest_checkBox.AutoSize = true;
            this.autoRest_checkBox.Location = new System.Drawing.Point(42, 84);
            this.autoRest_checkBox.Name = "autoRest_checkBox";
            this.autoRest_checkBox.Size = new System.Drawing.Size(139, 17);
            this.autoRest_checkBox.TabIndex = 7;
            this.autoRest_checkBox.Text = "Рестарт после записи";
            this.autoRest_checkBox.UseVisualStyleBackColor = true;
            this.autoRest_checkBox.Visible = false;
            this.autoRest_checkBox.CheckedChanged += new System.EventHandler(this.autoRest_checkBox_CheckedChanged);
            // 
            // autoTech_checkBox
            // 
            this.autoTech_checkBox.AutoSize = true;
            this.autoTech_checkBox.Location = new System.Drawing.Point(42, 3);
            this.autoTech_checkBox.Name = "autoTech_checkBox";
            this.autoTech_checkBox.Size = new System.Drawing.Size(163, 17);
            this.autoTech_checkBox.TabIndex = 6;
            this.autoTech_checkBox.Text = "Авто перевод в тех. режим";
            this.autoTech_checkBox.UseVisualStyleBackColor = true;
            this.autoTech_checkBox.Visible = false;
            this.autoTech_checkBox.CheckedChanged += new System.EventHandler(this.autoTech_checkBox_CheckedChanged);
            // 
            // expertMode_check
            // 
            this.expertMode_check.AutoSize = true;
            this.expertMode_check.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.expertMode_check.Location = new System.Drawing.Point(42, 43);
            this.expertMode_check.Name = "expertMode_check";
            this.expertMode_check.Size = new System.Drawing.Size(111, 17);
            this.expertMode_check.TabIndex = 8;
            this.expertMode_check.Text = "Режим эксперта";
            this.expertMode_check.UseVisualStyleBackColor = true;
            this.expertMode_check.CheckedChanged += new System.EventHandler(this.expertMode_check_CheckedChanged);
            // 
            // old_route_checkBox
            // 
            this.old_route_checkBox.AutoSize = true;
            this.old_route_checkBox.Location = new System.Drawing.Point(42, 64);
            this.old_route_checkBox.Name = "old_route_checkBox";
            this.old_route_checkBox.Size = new System.Drawing.Size(119, 17);
            this.old_route_checkBox.TabIndex = 9;
            this.old_route_checkBox.Text = "Старые маршруты";
            this.old_route_checkBox.UseVisualStyleBackColor = true;
            this.old_route_checkBox.CheckedChanged += new System.EventHandler(this.old_route_checkBox_CheckedChanged);
            // 
            // programmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 140);
            this.Controls.Add(this.old_route_checkBox);
            this.Controls.Add(this.expertMode_check);
            this.Controls.Add(this.autoRest_checkBox);
            this.Controls.Add(this.autoTech_checkBox);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox1);
            this.KeyPreview = true;
            this.Name = "programmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.Shown += new System.EventHandler(this.programmSettings_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.programmSettings_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
