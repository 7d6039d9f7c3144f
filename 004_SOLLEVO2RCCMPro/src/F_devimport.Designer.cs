namespace SOLLEVO._2RCC_MPro
{
    partial class F_devimport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.xmlname = new DevExpress.XtraEditors.ButtonEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.b_NewFound = new DevExpress.XtraEditors.SimpleButton();
            this.RCXcheck = new DevExpress.XtraEditors.CheckEdit();
            this.RCSSN = new DevExpress.XtraEditors.SpinEdit();
            this.RCXlabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.RCS_group = new DevExpress.XtraEditors.GroupControl();
            this.b_CreateRCXFile = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xmlname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCXcheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCSSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCS_group)).BeginInit();
            this.RCS_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // xmlname
            // 
            this.xmlname.Location = new System.Drawing.Point(25, 22);
            this.xmlname.Name = "xmlname";
            this.xmlname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.xmlname.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_Properties_ButtonClick);
            this.xmlname.Size = new System.Drawing.Size(473, 20);
            this.xmlname.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "devices.xml";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(129, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Выберите файл описаний";
            // 
            // b_NewFound
            // 
            this.b_NewFound.Location = new System.Drawing.Point(110, 249);
            this.b_NewFound.Name = "b_NewFound";
            this.b_NewFound.Size = new System.Drawing.Size(280, 23);
            this.b_NewFound.TabIndex = 3;
            this.b_NewFound.Text = "Импортировать новые устройства и драйверы";
            this.b_NewFound.Visible = false;
            this.b_NewFound.Click += new System.EventHandler(this.b_NewFound_Click);
            // 
            // RCXcheck
            // 
            this.RCXcheck.Location = new System.Drawing.Point(44, 62);
            this.RCXcheck.Name = "RCXcheck";
            this.RCXcheck.Properties.Caption = "Это описание RCX регистратора";
            this.RCXcheck.Size = new System.Drawing.Size(191, 19);
            this.RCXcheck.TabIndex = 4;
            this.RCXcheck.CheckedChanged += new System.EventHandler(this.RCXcheck_CheckedChanged);
            // 
            // RCSSN
            // 
            this.RCSSN.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RCSSN.Location = new System.Drawing.Point(52, 53);
            this.RCSSN.Name = "RCSSN";
            this.RCSSN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RCSSN.Properties.IsFloatValue = false;
            this.RCSSN.Properties.Mask.EditMask = "N00";
            this.RCSSN.Size = new System.Drawing.Size(54, 20);
            this.RCSSN.TabIndex = 5;
            // 
            // RCXlabel
            // 
            this.RCXlabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.RCXlabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.RCXlabel.Location = new System.Drawing.Point(151, 38);
            this.RCXlabel.Name = "RCXlabel";
            this.RCXlabel.Size = new System.Drawing.Size(267, 35);
            this.RCXlabel.TabIndex = 6;
            this.RCXlabel.Text = "RCX регистратор будет дотупен ТОЛЬКО для \r\nрегистратора RCS с указанным серийным номером";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.RCS_group);
            this.panelControl1.Controls.Add(this.b_NewFound);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(526, 308);
            this.panelControl1.TabIndex = 7;
            // 
            // RCS_group
            // 
            this.RCS_group.Controls.Add(this.labelControl3);
            this.RCS_group.Controls.Add(this.labelControl2);
            this.RCS_group.Controls.Add(this.b_CreateRCXFile);
            this.RCS_group.Controls.Add(this.RCXlabel);
            this.RCS_group.Controls.Add(this.RCSSN);
            this.RCS_group.Enabled = false;
            this.RCS_group.Location = new System.Drawing.Point(25, 87);
            this.RCS_group.Name = "RCS_group";
            this.RCS_group.Size = new System.Drawing.Size(473, 156);
            this.RCS_group.TabIndex = 0;
            this.RCS_group.Text = "Параметры описания для регистратора RCS";
            // 
            // b_CreateRCXFile
            // 
            this.b_CreateRCXFile.Location = new System.Drawing.Point(19, 102);
            this.b_CreateRCXFile.Name = "b_CreateRCXFile";
            this.b_CreateRCXFile.Size = new System.Drawing.Size(118, 23);
            this.b_CreateRCXFile.TabIndex = 7;
            this.b_CreateRCXFile.Text = "Создать файл";
            this.b_CreateRCXFile.ToolTip = "Сгенерировать файл для описателя регистратора RCX";
            this.b_CreateRCXFile.Click += new System.EventHandler(this.b_CreateRCXFile_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(40, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Серийный номер";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(146, 88);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(257, 53);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Для описания регистратора RCX требуется файл \r\nопределенной структуры, которы нужно будет \r\nоткрыть и обработать в другой программе \r\n(SOLLEVO.2RCS_DevDesc.exe)";
            // 
            // F_devimport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 308);
            this.Controls.Add(this.RCXcheck);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.xmlname);
            this.Controls.Add(this.panelControl1);
            this.Name = "F_devimport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Импорт описаний устройств и справочных данных";
            this.Load += new System.EventHandler(this.F_devimport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xmlname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCXcheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCSSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RCS_group)).EndInit();
            this.RCS_group.ResumeLayout(false);
            this.RCS_group.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit xmlname;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton b_NewFound;
        private DevExpress.XtraEditors.CheckEdit RCXcheck;
        private DevExpress.XtraEditors.SpinEdit RCSSN;
        private DevExpress.XtraEditors.LabelControl RCXlabel;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.GroupControl RCS_group;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton b_CreateRCXFile;
    }
}
