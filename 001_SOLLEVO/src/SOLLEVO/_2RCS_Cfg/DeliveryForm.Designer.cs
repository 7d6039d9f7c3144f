namespace SOLLEVO._2RCS_Cfg
{
    partial class DeliveryForm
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
            this.lv = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.g_Edit = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_DB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.n_Storage = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.n_Count = new System.Windows.Forms.NumericUpDown();
            this.b_Add = new System.Windows.Forms.Button();
            this.b_Del = new System.Windows.Forms.Button();
            this.b_Frames = new System.Windows.Forms.Button();
            this.b_Save = new System.Windows.Forms.Button();
            this.b_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.n_Storage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_Count)).BeginInit();
            this.panel1.SuspendLayout();
            this.g_Edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv.FullRowSelect = true;
            this.lv.GridLines = true;
            this.lv.HideSelection = false;
            this.lv.MultiSelect = false;
            this.lv.TabIndex = 0;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.Name = "lv";
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "№";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "База";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Хранить записей";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Передавать записей";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Заголовок";
            this.columnHeader5.Width = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.g_Edit);
            this.panel1.Controls.Add(this.b_Add);
            this.panel1.Controls.Add(this.b_Del);
            this.panel1.Controls.Add(this.b_Frames);
            this.panel1.Controls.Add(this.b_Save);
            this.panel1.Controls.Add(this.b_Close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(800, 110);
            this.panel1.TabIndex = 1;
            this.panel1.Name = "panel1";
            // 
            // g_Edit
            // 
            this.g_Edit.Controls.Add(this.label1);
            this.g_Edit.Controls.Add(this.cb_DB);
            this.g_Edit.Controls.Add(this.label2);
            this.g_Edit.Controls.Add(this.n_Storage);
            this.g_Edit.Controls.Add(this.label3);
            this.g_Edit.Controls.Add(this.n_Count);
            this.g_Edit.Location = new System.Drawing.Point(8, 4);
            this.g_Edit.Size = new System.Drawing.Size(430, 98);
            this.g_Edit.Text = "Рассылка";
            this.g_Edit.Name = "g_Edit";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Text = "База";
            this.label1.Name = "label1";
            // 
            // cb_DB
            // 
            this.cb_DB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DB.Location = new System.Drawing.Point(150, 19);
            this.cb_DB.Size = new System.Drawing.Size(270, 21);
            this.cb_DB.TabIndex = 0;
            this.cb_DB.Name = "cb_DB";
            this.cb_DB.SelectedIndexChanged += new System.EventHandler(this.Edit_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Text = "Хранить записей";
            this.label2.Name = "label2";
            // 
            // n_Storage
            // 
            this.n_Storage.Location = new System.Drawing.Point(150, 46);
            this.n_Storage.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.n_Storage.Size = new System.Drawing.Size(90, 20);
            this.n_Storage.TabIndex = 1;
            this.n_Storage.Name = "n_Storage";
            this.n_Storage.ValueChanged += new System.EventHandler(this.Edit_Changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 74);
            this.label3.Text = "Передавать записей";
            this.label3.Name = "label3";
            // 
            // n_Count
            // 
            this.n_Count.Location = new System.Drawing.Point(150, 72);
            this.n_Count.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.n_Count.Size = new System.Drawing.Size(90, 20);
            this.n_Count.TabIndex = 2;
            this.n_Count.Name = "n_Count";
            this.n_Count.ValueChanged += new System.EventHandler(this.Edit_Changed);
            // 
            // b_Add
            // 
            this.b_Add.Location = new System.Drawing.Point(450, 12);
            this.b_Add.Size = new System.Drawing.Size(100, 23);
            this.b_Add.TabIndex = 1;
            this.b_Add.Text = "Добавить";
            this.b_Add.Name = "b_Add";
            this.b_Add.Click += new System.EventHandler(this.b_Add_Click);
            // 
            // b_Del
            // 
            this.b_Del.Location = new System.Drawing.Point(450, 41);
            this.b_Del.Size = new System.Drawing.Size(100, 23);
            this.b_Del.TabIndex = 2;
            this.b_Del.Text = "Удалить";
            this.b_Del.Name = "b_Del";
            this.b_Del.Click += new System.EventHandler(this.b_Del_Click);
            // 
            // b_Frames
            // 
            this.b_Frames.Location = new System.Drawing.Point(450, 70);
            this.b_Frames.Size = new System.Drawing.Size(100, 23);
            this.b_Frames.TabIndex = 3;
            this.b_Frames.Text = "Фреймы...";
            this.b_Frames.Name = "b_Frames";
            this.b_Frames.Click += new System.EventHandler(this.b_Frames_Click);
            // 
            // b_Save
            // 
            this.b_Save.Location = new System.Drawing.Point(580, 12);
            this.b_Save.Size = new System.Drawing.Size(100, 23);
            this.b_Save.TabIndex = 4;
            this.b_Save.Text = "Сохранить";
            this.b_Save.Name = "b_Save";
            this.b_Save.Click += new System.EventHandler(this.b_Save_Click);
            // 
            // b_Close
            // 
            this.b_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Close.Location = new System.Drawing.Point(580, 70);
            this.b_Close.Size = new System.Drawing.Size(100, 23);
            this.b_Close.TabIndex = 5;
            this.b_Close.Text = "Закрыть";
            this.b_Close.Name = "b_Close";
            // 
            // DeliveryForm
            // 
            this.CancelButton = this.b_Close;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.lv);
            this.Controls.Add(this.panel1);
            this.Name = "DeliveryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Рассылки";
            ((System.ComponentModel.ISupportInitialize)(this.n_Storage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_Count)).EndInit();
            this.g_Edit.ResumeLayout(false);
            this.g_Edit.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lv;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox g_Edit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_DB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown n_Storage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown n_Count;
        private System.Windows.Forms.Button b_Add;
        private System.Windows.Forms.Button b_Del;
        private System.Windows.Forms.Button b_Frames;
        private System.Windows.Forms.Button b_Save;
        private System.Windows.Forms.Button b_Close;
    }
}
