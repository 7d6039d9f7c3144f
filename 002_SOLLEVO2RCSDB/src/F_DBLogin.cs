/*
 * Edits the database connection settings held in a DBMClass. The constructor copies its fields
 * into the editors, OK copies them back and closes with DialogResult.OK, and Cancel closes without
 * touching dbc.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Настройки подключения к БД: показывает поля DBMClass, по OK сохраняет их (для подключения самой программы) в dbcon.xml через WriteDBCon.
    /// </summary>
    public class F_DBLogin : Form {
        private DBMClass dbc;
        public ComboBoxEdit c_DBType;
        public TextEdit t_DataSource;
        public TextEdit t_Port;
        public TextEdit t_InitialCatalog;
        public TextEdit t_UserID;
        public TextEdit t_Password;
        public CheckEdit c_IntegratedSecurity;
        public SpinEdit s_TimeOut;
        public SimpleButton b_Ok;
        private SimpleButton b_Cancel;

        public F_DBLogin(DBMClass _dbc) {
            dbc = _dbc;
            InitializeComponent();
            c_DBType.Text = dbc._DBType;
            t_DataSource.Text = dbc._DataSource;
            t_Port.Text = dbc._Port;
            t_InitialCatalog.Text = dbc._InitialCatalog;
            t_UserID.Text = dbc._UserID;
            t_Password.Text = dbc._Password;
            c_IntegratedSecurity.Checked = dbc._IntegratedSecurity;
            s_TimeOut.Value = dbc._TimeOut;
        }

        private void b_Ok_Click(object sender, EventArgs e) {
            dbc._DBType = c_DBType.Text;
            dbc._DataSource = t_DataSource.Text;
            dbc._Port = t_Port.Text;
            dbc._InitialCatalog = t_InitialCatalog.Text;
            dbc._UserID = t_UserID.Text;
            dbc._Password = t_Password.Text;
            dbc._IntegratedSecurity = c_IntegratedSecurity.Checked;
            dbc._TimeOut = (int)s_TimeOut.Value;
            // The file is written only when dbc._FirstConnection is set; otherwise the new values
            // live only in dbc.
            if (dbc._FirstConnection) dbc.WriteDBCon();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Editors are laid out in rows 28 pixels apart and paired by index with captions; the
        /// check box gets an empty caption because it shows its own text.
        /// </summary>
        private void InitializeComponent() {
            c_DBType = new ComboBoxEdit();
            t_DataSource = new TextEdit();
            t_Port = new TextEdit();
            t_InitialCatalog = new TextEdit();
            t_UserID = new TextEdit();
            t_Password = new TextEdit();
            c_IntegratedSecurity = new CheckEdit();
            s_TimeOut = new SpinEdit();
            b_Ok = new SimpleButton();
            b_Cancel = new SimpleButton();
            SuspendLayout();
            c_DBType.Properties.Items.AddRange(new object[] { "MSSQL", "MYSQL", "Access" });
            t_Password.Properties.UseSystemPasswordChar = true;
            c_IntegratedSecurity.Text = "Встроенная безопасность";
            s_TimeOut.Properties.MaxValue = 100000;
            s_TimeOut.Properties.IsFloatValue = false;
            string[] captions = { "Тип БД", "Сервер", "Порт", "БД (файл)", "Пользователь", "Пароль", "", "Таймаут" };
            Control[] edits = { c_DBType, t_DataSource, t_Port, t_InitialCatalog, t_UserID, t_Password, c_IntegratedSecurity, s_TimeOut };
            for (int i = 0; i < edits.Length; i++) {
                LabelControl l = new LabelControl();
                l.Location = new Point(12, 15 + i * 28);
                l.Text = captions[i];
                edits[i].Location = new Point(120, 12 + i * 28);
                edits[i].Size = new Size(200, 20);
                edits[i].TabIndex = i;
                Controls.Add(l);
                Controls.Add(edits[i]);
            }
            b_Ok.Location = new Point(120, 240);
            b_Ok.Size = new Size(90, 23);
            b_Ok.Text = "Сохранить";
            b_Ok.Click += new EventHandler(b_Ok_Click);
            b_Cancel.DialogResult = DialogResult.Cancel;
            b_Cancel.Location = new Point(230, 240);
            b_Cancel.Size = new Size(90, 23);
            b_Cancel.Text = "Отмена";
            Controls.Add(b_Ok);
            Controls.Add(b_Cancel);
            AcceptButton = b_Ok;
            CancelButton = b_Cancel;
            ClientSize = new Size(340, 276);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "F_DBLogin";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Подключение к БД";
            ResumeLayout(false);
        }
    }
}
