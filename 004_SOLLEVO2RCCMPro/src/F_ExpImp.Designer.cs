namespace SOLLEVO._2RCC_MPro
{
    partial class F_ExpImp
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.rg_OperSelector = new DevExpress.XtraEditors.RadioGroup();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.dbc_dbname = new DevExpress.XtraEditors.TextEdit();
            this.dbc_serv_label = new DevExpress.XtraEditors.LabelControl();
            this.dbc_lab2 = new DevExpress.XtraEditors.LabelControl();
            this.dbc_serv = new DevExpress.XtraEditors.TextEdit();
            this.dbc_TypeDB = new DevExpress.XtraEditors.TextEdit();
            this.dbc_lab1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.out_dbname = new DevExpress.XtraEditors.TextEdit();
            this.out_lab3 = new DevExpress.XtraEditors.LabelControl();
            this.out_lab2 = new DevExpress.XtraEditors.LabelControl();
            this.out_serv = new DevExpress.XtraEditors.TextEdit();
            this.out_TypeDB = new DevExpress.XtraEditors.TextEdit();
            this.out_lab1 = new DevExpress.XtraEditors.LabelControl();
            this.b_Db_out_select = new DevExpress.XtraEditors.SimpleButton();
            this.b_RunOper = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.T_Left = new System.Windows.Forms.TreeView();
            this.T_Right = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rg_OperSelector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbc_dbname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbc_serv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbc_TypeDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.out_dbname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out_serv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out_TypeDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.rg_OperSelector);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(558, 53);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Вид операции";
            // 
            // rg_OperSelector
            // 
            this.rg_OperSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rg_OperSelector.Location = new System.Drawing.Point(2, 21);
            this.rg_OperSelector.Name = "rg_OperSelector";
            this.rg_OperSelector.Properties.Columns = 2;
            this.rg_OperSelector.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Экспорт"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Импорт")});
            this.rg_OperSelector.Size = new System.Drawing.Size(554, 30);
            this.rg_OperSelector.TabIndex = 0;
            this.rg_OperSelector.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 53);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl3);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(558, 156);
            this.splitContainerControl1.SplitterPosition = 281;
            this.splitContainerControl1.TabIndex = 3;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.dbc_dbname);
            this.groupControl2.Controls.Add(this.dbc_serv_label);
            this.groupControl2.Controls.Add(this.dbc_lab2);
            this.groupControl2.Controls.Add(this.dbc_serv);
            this.groupControl2.Controls.Add(this.dbc_TypeDB);
            this.groupControl2.Controls.Add(this.dbc_lab1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(281, 156);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Текущая БД";
            // 
            // dbc_dbname
            // 
            this.dbc_dbname.Location = new System.Drawing.Point(53, 61);
            this.dbc_dbname.Name = "dbc_dbname";
            this.dbc_dbname.Properties.ReadOnly = true;
            this.dbc_dbname.Size = new System.Drawing.Size(211, 20);
            this.dbc_dbname.TabIndex = 15;
            // 
            // dbc_serv_label
            // 
            this.dbc_serv_label.Location = new System.Drawing.Point(12, 93);
            this.dbc_serv_label.Name = "dbc_serv_label";
            this.dbc_serv_label.Size = new System.Drawing.Size(37, 13);
            this.dbc_serv_label.TabIndex = 13;
            this.dbc_serv_label.Text = "Сервер";
            // 
            // dbc_lab2
            // 
            this.dbc_lab2.Location = new System.Drawing.Point(12, 64);
            this.dbc_lab2.Name = "dbc_lab2";
            this.dbc_lab2.Size = new System.Drawing.Size(23, 13);
            this.dbc_lab2.TabIndex = 16;
            this.dbc_lab2.Text = "База";
            // 
            // dbc_serv
            // 
            this.dbc_serv.Location = new System.Drawing.Point(52, 90);
            this.dbc_serv.Name = "dbc_serv";
            this.dbc_serv.Properties.ReadOnly = true;
            this.dbc_serv.Size = new System.Drawing.Size(211, 20);
            this.dbc_serv.TabIndex = 14;
            // 
            // dbc_TypeDB
            // 
            this.dbc_TypeDB.Location = new System.Drawing.Point(53, 31);
            this.dbc_TypeDB.Name = "dbc_TypeDB";
            this.dbc_TypeDB.Properties.ReadOnly = true;
            this.dbc_TypeDB.Size = new System.Drawing.Size(100, 20);
            this.dbc_TypeDB.TabIndex = 3;
            // 
            // dbc_lab1
            // 
            this.dbc_lab1.Location = new System.Drawing.Point(12, 34);
            this.dbc_lab1.Name = "dbc_lab1";
            this.dbc_lab1.Size = new System.Drawing.Size(35, 13);
            this.dbc_lab1.TabIndex = 3;
            this.dbc_lab1.Text = "Тип БД";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.out_dbname);
            this.groupControl3.Controls.Add(this.out_lab3);
            this.groupControl3.Controls.Add(this.out_lab2);
            this.groupControl3.Controls.Add(this.out_serv);
            this.groupControl3.Controls.Add(this.out_TypeDB);
            this.groupControl3.Controls.Add(this.out_lab1);
            this.groupControl3.Controls.Add(this.b_Db_out_select);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(0, 0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(272, 156);
            this.groupControl3.TabIndex = 0;
            this.groupControl3.Text = "Внешняя БД";
            // 
            // out_dbname
            // 
            this.out_dbname.Location = new System.Drawing.Point(51, 61);
            this.out_dbname.Name = "out_dbname";
            this.out_dbname.Properties.ReadOnly = true;
            this.out_dbname.Size = new System.Drawing.Size(211, 20);
            this.out_dbname.TabIndex = 21;
            this.out_dbname.Visible = false;
            // 
            // out_lab3
            // 
            this.out_lab3.Location = new System.Drawing.Point(10, 93);
            this.out_lab3.Name = "out_lab3";
            this.out_lab3.Size = new System.Drawing.Size(37, 13);
            this.out_lab3.TabIndex = 19;
            this.out_lab3.Text = "Сервер";
            this.out_lab3.Visible = false;
            // 
            // out_lab2
            // 
            this.out_lab2.Location = new System.Drawing.Point(10, 64);
            this.out_lab2.Name = "out_lab2";
            this.out_lab2.Size = new System.Drawing.Size(23, 13);
            this.out_lab2.TabIndex = 22;
            this.out_lab2.Text = "База";
            this.out_lab2.Visible = false;
            // 
            // out_serv
            // 
            this.out_serv.Location = new System.Drawing.Point(50, 90);
            this.out_serv.Name = "out_serv";
            this.out_serv.Properties.ReadOnly = true;
            this.out_serv.Size = new System.Drawing.Size(211, 20);
            this.out_serv.TabIndex = 20;
            this.out_serv.Visible = false;
            // 
            // out_TypeDB
            // 
            this.out_TypeDB.Location = new System.Drawing.Point(51, 31);
            this.out_TypeDB.Name = "out_TypeDB";
            this.out_TypeDB.Properties.ReadOnly = true;
            this.out_TypeDB.Size = new System.Drawing.Size(100, 20);
            this.out_TypeDB.TabIndex = 17;
            this.out_TypeDB.Visible = false;
            // 
            // out_lab1
            // 
            this.out_lab1.Location = new System.Drawing.Point(10, 34);
            this.out_lab1.Name = "out_lab1";
            this.out_lab1.Size = new System.Drawing.Size(35, 13);
            this.out_lab1.TabIndex = 18;
            this.out_lab1.Text = "Тип БД";
            this.out_lab1.Visible = false;
            // 
            // b_Db_out_select
            // 
            this.b_Db_out_select.Location = new System.Drawing.Point(87, 122);
            this.b_Db_out_select.Name = "b_Db_out_select";
            this.b_Db_out_select.Size = new System.Drawing.Size(75, 23);
            this.b_Db_out_select.TabIndex = 0;
            this.b_Db_out_select.Text = "Выбрать";
            this.b_Db_out_select.Click += new System.EventHandler(this.b_Db_out_select_Click);
            // 
            // b_RunOper
            // 
            this.b_RunOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.b_RunOper.Location = new System.Drawing.Point(0, 462);
            this.b_RunOper.Name = "b_RunOper";
            this.b_RunOper.Size = new System.Drawing.Size(558, 23);
            this.b_RunOper.TabIndex = 4;
            this.b_RunOper.Text = "Начать";
            this.b_RunOper.Visible = false;
            this.b_RunOper.Click += new System.EventHandler(this.b_RunOper_Click);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 209);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.T_Left);
            this.splitContainerControl2.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.T_Right);
            this.splitContainerControl2.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(558, 253);
            this.splitContainerControl2.SplitterPosition = 281;
            this.splitContainerControl2.TabIndex = 5;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // T_Left
            // 
            this.T_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.T_Left.HideSelection = false;
            this.T_Left.Location = new System.Drawing.Point(3, 3);
            this.T_Left.Name = "T_Left";
            this.T_Left.Size = new System.Drawing.Size(275, 247);
            this.T_Left.TabIndex = 0;
            // 
            // T_Right
            // 
            this.T_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.T_Right.HideSelection = false;
            this.T_Right.Location = new System.Drawing.Point(3, 3);
            this.T_Right.Name = "T_Right";
            this.T_Right.Size = new System.Drawing.Size(266, 247);
            this.T_Right.TabIndex = 0;
            // 
            // F_ExpImp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 485);
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.b_RunOper);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "F_ExpImp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Экспорт/импорт проектов";
            this.Load += new System.EventHandler(this.F_ExpImp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rg_OperSelector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbc_dbname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbc_serv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbc_TypeDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.out_dbname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out_serv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out_TypeDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup rg_OperSelector;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl dbc_lab1;
        private DevExpress.XtraEditors.TextEdit dbc_dbname;
        private DevExpress.XtraEditors.LabelControl dbc_serv_label;
        private DevExpress.XtraEditors.LabelControl dbc_lab2;
        private DevExpress.XtraEditors.TextEdit dbc_serv;
        private DevExpress.XtraEditors.TextEdit dbc_TypeDB;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit out_dbname;
        private DevExpress.XtraEditors.LabelControl out_lab3;
        private DevExpress.XtraEditors.LabelControl out_lab2;
        private DevExpress.XtraEditors.TextEdit out_serv;
        private DevExpress.XtraEditors.TextEdit out_TypeDB;
        private DevExpress.XtraEditors.LabelControl out_lab1;
        private DevExpress.XtraEditors.SimpleButton b_Db_out_select;
        private DevExpress.XtraEditors.SimpleButton b_RunOper;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        public System.Windows.Forms.TreeView T_Left;
        public System.Windows.Forms.TreeView T_Right;
    }
}
