/*
 * Login dialog that collects a user name and a masked password into public text editors for the
 * caller to read. Enter in the password box runs the OK handler. That handler sets DialogResult to
 * OK only when both fields are non-empty and to Cancel otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace SOLLEVO._2RCS_DB {
    public class F_Login : Form {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private SimpleButton b_Ok;
        private SimpleButton b_Cancel;
        public TextEdit t_User;
        public TextEdit t_Pass;
        public bool su = false;
        private IContainer components = null;

        public F_Login() {
            InitializeComponent();
        }

        private void b_Ok_Click(object sender, EventArgs e) {
            // su is true only if Shift, Control and Alt are all held when the login is confirmed,
            // by click or by Enter. Callers can read it after the dialog closes.
            su = ((ModifierKeys & Keys.Shift) == Keys.Shift) && ((ModifierKeys & Keys.Control) == Keys.Control) &&
                 ((ModifierKeys & Keys.Alt) == Keys.Alt);

            // An empty user or password yields Cancel, so an incomplete entry looks the same to
            // the caller as a cancelled login.
            if ((t_Pass.Text == "") || (t_User.Text == ""))
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = DialogResult.OK;
            Close();
        }

        private void t_Pass_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                b_Ok_Click(null, null);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            t_User = new TextEdit();
            t_Pass = new TextEdit();
            b_Ok = new SimpleButton();
            b_Cancel = new SimpleButton();
            ((ISupportInitialize)t_User.Properties).BeginInit();
            ((ISupportInitialize)t_Pass.Properties).BeginInit();
            SuspendLayout();
            // labelControl1
            labelControl1.Location = new Point(29, 21);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(72, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Пользователь";
            // labelControl2
            labelControl2.Location = new Point(29, 49);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(37, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Пароль";
            // t_User
            t_User.Location = new Point(116, 18);
            t_User.Name = "t_User";
            t_User.Size = new Size(104, 20);
            t_User.TabIndex = 0;
            // t_Pass
            t_Pass.EnterMoveNextControl = true;
            t_Pass.Location = new Point(116, 46);
            t_Pass.Name = "t_Pass";
            t_Pass.Properties.UseSystemPasswordChar = true;
            t_Pass.Size = new Size(104, 20);
            t_Pass.TabIndex = 1;
            t_Pass.KeyDown += new KeyEventHandler(t_Pass_KeyDown);
            // b_Ok
            b_Ok.DialogResult = DialogResult.OK;
            b_Ok.Location = new Point(30, 77);
            b_Ok.Name = "b_Ok";
            b_Ok.Size = new Size(75, 23);
            b_Ok.TabIndex = 2;
            b_Ok.Text = "Войти";
            b_Ok.Click += new EventHandler(b_Ok_Click);
            // b_Cancel
            b_Cancel.DialogResult = DialogResult.Cancel;
            b_Cancel.Location = new Point(141, 77);
            b_Cancel.Name = "b_Cancel";
            b_Cancel.Size = new Size(75, 23);
            b_Cancel.TabIndex = 3;
            b_Cancel.Text = "Отмена";
            // F_Login
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = b_Cancel;
            ClientSize = new Size(250, 112);
            ControlBox = false;
            Controls.Add(b_Cancel);
            Controls.Add(b_Ok);
            Controls.Add(t_Pass);
            Controls.Add(t_User);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            Name = "F_Login";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Вход в систему";
            ((ISupportInitialize)t_User.Properties).EndInit();
            ((ISupportInitialize)t_Pass.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
