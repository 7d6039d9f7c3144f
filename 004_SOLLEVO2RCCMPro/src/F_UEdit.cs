/*
 * Modal account editor. OK and Cancel close it with DialogResult.OK or Cancel, and Enter and Esc
 * press the same buttons; the caller then reads the public editors. Each role box offers two fixed
 * entries and accepts no typed text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SOLLEVO._2RCC_MPro
{
    /// <summary>
    /// Name, password and the four roles of a user account (P1 project manager, P2 configurator,
    /// P3 and P4 the other programs). F_Users sets the caption, the OK text and NeedPass and reads
    /// the fields after OK; the password box is open only while NeedPass is ticked.
    /// </summary>
    public class F_UEdit : Form
    {
        public TextEdit t_User;
        public TextEdit t_Pass;
        public CheckEdit NeedPass;
        public ComboBoxEdit P1;
        public ComboBoxEdit P2;
        public ComboBoxEdit P3;
        public ComboBoxEdit P4;
        public SimpleButton b_Ok;
        private SimpleButton b_Cancel;

        public F_UEdit()
        {
            InitializeComponent();
        }

        private void NeedPass_CheckedChanged(object sender, EventArgs e)
        {
            // t_Pass starts disabled, which matches NeedPass starting unticked.
            t_Pass.Enabled = NeedPass.Checked;
        }

        private void InitializeComponent()
        {
            this.t_User = new TextEdit();
            this.t_Pass = new TextEdit();
            this.NeedPass = new CheckEdit();
            this.P1 = new ComboBoxEdit();
            this.P2 = new ComboBoxEdit();
            this.P3 = new ComboBoxEdit();
            this.P4 = new ComboBoxEdit();
            this.b_Ok = new SimpleButton();
            this.b_Cancel = new SimpleButton();
            this.SuspendLayout();
            string[] captions = { "Пользователь", "", "Роль в менеджере проектов", "Роль в конфигураторе", "Роль в граффити", "Роль в чем то новом" };
            for (int i = 0; i < captions.Length; i++)
                this.Controls.Add(new LabelControl { Text = captions[i], Location = new System.Drawing.Point(12, 15 + 28 * i) });
            // 
            // t_User
            // 
            this.t_User.Location = new System.Drawing.Point(170, 12);
            this.t_User.Name = "t_User";
            this.t_User.Properties.MaxLength = 50;
            this.t_User.Size = new System.Drawing.Size(200, 20);
            this.t_User.TabIndex = 0;
            // 
            // NeedPass
            // 
            this.NeedPass.Location = new System.Drawing.Point(12, 40);
            this.NeedPass.Name = "NeedPass";
            this.NeedPass.Properties.Caption = "Сменить пароль";
            this.NeedPass.Size = new System.Drawing.Size(150, 19);
            this.NeedPass.TabIndex = 1;
            this.NeedPass.CheckedChanged += new EventHandler(this.NeedPass_CheckedChanged);
            // 
            // t_Pass
            // 
            this.t_Pass.Enabled = false;
            this.t_Pass.Location = new System.Drawing.Point(170, 40);
            this.t_Pass.Name = "t_Pass";
            this.t_Pass.Properties.PasswordChar = '*';
            this.t_Pass.Size = new System.Drawing.Size(200, 20);
            this.t_Pass.TabIndex = 2;
            // 
            // P1 - P4
            // 
            ComboBoxEdit[] roles = { this.P1, this.P2, this.P3, this.P4 };
            for (int i = 0; i < roles.Length; i++)
            {
                roles[i].Location = new System.Drawing.Point(170, 68 + 28 * i);
                roles[i].Name = "P" + (i + 1).ToString();
                roles[i].Properties.Items.AddRange(new object[] {
                "Пользователь",
                "Администратор"});
                roles[i].Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                roles[i].Size = new System.Drawing.Size(200, 20);
                roles[i].TabIndex = 3 + i;
                this.Controls.Add(roles[i]);
            }
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = DialogResult.OK;
            this.b_Ok.Location = new System.Drawing.Point(214, 184);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 7;
            this.b_Ok.Text = "Ok";
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(295, 184);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 8;
            this.b_Cancel.Text = "Отмена";
            // 
            // F_UEdit
            // 
            this.AcceptButton = this.b_Ok;
            this.CancelButton = this.b_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 219);
            this.Controls.Add(this.t_User);
            this.Controls.Add(this.NeedPass);
            this.Controls.Add(this.t_Pass);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.b_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_UEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
