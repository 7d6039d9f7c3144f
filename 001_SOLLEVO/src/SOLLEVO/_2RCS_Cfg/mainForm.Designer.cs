namespace SOLLEVO._2RCS_Cfg
{
    partial class mainForm
    {
        private System.ComponentModel.IContainer components = null;

        private mainForm()
        {
            InitializeComponent();
            // Параметры связи по умолчанию (settings.xml рядом с программой) и настройки программы
            string path = System.Windows.Forms.Application.StartupPath + "\\settings.xml";
            xml x = new xml();
            if (!System.IO.File.Exists(path)) x.CreateSettings(path);
            x.ReadSettings(path, new System.Xml.XmlDocument());
            data.packetCommand = Properties.Settings.Default.packetCommand;
            data.autoRestart = Properties.Settings.Default.ar;
            data.autoTech = Properties.Settings.Default.at;
        }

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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.читатьИзРегистратораToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.читатьИзФайлаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.записатьВРегистраторToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.записатьВФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выходToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.режимToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.технологическийРежимToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.рабочийРежимToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сервисToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TimeSet = new System.Windows.Forms.ToolStripMenuItem();
            this.памятьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Test = new System.Windows.Forms.ToolStripMenuItem();
            this.инициализацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.рассылкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обновлениеПОToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.драйверыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.парольToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.пользовательToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.администраторToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.параметрыЗаписиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tb_WriteRCS = new System.Windows.Forms.ToolStripButton();
            this.tb_GSM = new System.Windows.Forms.ToolStripButton();
            this.COM_port_cbx = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.modeRSC_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.port_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.fw_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.stUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tile_ReadFromDev = new DevExpress.XtraEditors.TileItem();
            this.tile_WriteToDev = new DevExpress.XtraEditors.TileItem();
            this.tile_RadFromFile = new DevExpress.XtraEditors.TileItem();
            this.tile_WriteToFile = new DevExpress.XtraEditors.TileItem();
            this.tile_Map = new DevExpress.XtraEditors.TileItem();
            this.tile_ParamsConnect = new DevExpress.XtraEditors.TileItem();
            this.tile_Devices = new DevExpress.XtraEditors.TileItem();
            this.tile_Mem = new DevExpress.XtraEditors.TileItem();
            this.tile_Test = new DevExpress.XtraEditors.TileItem();
            this.tile_Login = new DevExpress.XtraEditors.TileItem();
            this.Proj_Container = new System.Windows.Forms.Panel();
            this.RegsList = new System.Windows.Forms.ListView();
            this.RefPointName = new System.Windows.Forms.Label();
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.Proj_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.режимToolStripMenuItem,
            this.сервисToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.читатьИзРегистратораToolStripMenuItem,
            this.читатьИзФайлаToolStripMenuItem,
            this.записатьВРегистраторToolStripMenuItem,
            this.записатьВФайлToolStripMenuItem,
            this.выходToolStripMenuItem1});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Text = "Файл";
            this.читатьИзРегистратораToolStripMenuItem.Name = "читатьИзРегистратораToolStripMenuItem";
            this.читатьИзРегистратораToolStripMenuItem.Text = "Читать из регистратора";
            this.читатьИзРегистратораToolStripMenuItem.Click += new System.EventHandler(this.читатьИзРегистратораToolStripMenuItem_Click);
            this.читатьИзФайлаToolStripMenuItem.Name = "читатьИзФайлаToolStripMenuItem";
            this.читатьИзФайлаToolStripMenuItem.Text = "Читать из файла";
            this.читатьИзФайлаToolStripMenuItem.Click += new System.EventHandler(this.читатьИзФайлаToolStripMenuItem_Click);
            this.записатьВРегистраторToolStripMenuItem.Name = "записатьВРегистраторToolStripMenuItem";
            this.записатьВРегистраторToolStripMenuItem.Text = "Записать в регистратор";
            this.записатьВРегистраторToolStripMenuItem.Click += new System.EventHandler(this.записатьВРегистраторToolStripMenuItem_Click);
            this.записатьВФайлToolStripMenuItem.Name = "записатьВФайлToolStripMenuItem";
            this.записатьВФайлToolStripMenuItem.Text = "Записать в файл";
            this.записатьВФайлToolStripMenuItem.Click += new System.EventHandler(this.записатьВФайлToolStripMenuItem_Click);
            this.выходToolStripMenuItem1.Name = "выходToolStripMenuItem1";
            this.выходToolStripMenuItem1.Text = "Выход";
            this.выходToolStripMenuItem1.Click += new System.EventHandler(this.выходToolStripMenuItem1_Click);
            // 
            // режимToolStripMenuItem
            // 
            this.режимToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.технологическийРежимToolStripMenuItem,
            this.рабочийРежимToolStripMenuItem});
            this.режимToolStripMenuItem.Name = "режимToolStripMenuItem";
            this.режимToolStripMenuItem.Text = "Режим";
            this.технологическийРежимToolStripMenuItem.Name = "технологическийРежимToolStripMenuItem";
            this.технологическийРежимToolStripMenuItem.Text = "Технологический режим";
            this.технологическийРежимToolStripMenuItem.Click += new System.EventHandler(this.технологическийРежимToolStripMenuItem_Click);
            this.рабочийРежимToolStripMenuItem.Name = "рабочийРежимToolStripMenuItem";
            this.рабочийРежимToolStripMenuItem.Text = "Рабочий режим";
            this.рабочийРежимToolStripMenuItem.Click += new System.EventHandler(this.рабочийРежимToolStripMenuItem_Click);
            // 
            // сервисToolStripMenuItem
            // 
            this.сервисToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_TimeSet,
            this.памятьToolStripMenuItem,
            this.m_Test,
            this.инициализацияToolStripMenuItem,
            this.рассылкаToolStripMenuItem,
            this.обновлениеПОToolStripMenuItem,
            this.драйверыToolStripMenuItem,
            this.парольToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.параметрыЗаписиToolStripMenuItem});
            this.сервисToolStripMenuItem.Name = "сервисToolStripMenuItem";
            this.сервисToolStripMenuItem.Text = "Сервис";
            this.m_TimeSet.Name = "m_TimeSet";
            this.m_TimeSet.Text = "Время регистратора";
            this.m_TimeSet.Click += new System.EventHandler(this.m_TimeSet_Click);
            this.памятьToolStripMenuItem.Name = "памятьToolStripMenuItem";
            this.памятьToolStripMenuItem.Text = "Память";
            this.памятьToolStripMenuItem.Click += new System.EventHandler(this.памятьToolStripMenuItem_Click);
            this.сервисToolStripMenuItem.DropDownItems.Add("Базы данных", null, this.базыДанныхToolStripMenuItem_Click);
            this.m_Test.Name = "m_Test";
            this.m_Test.Text = "Тесты и статистика";
            this.m_Test.Click += new System.EventHandler(this.m_Test_Click);
            this.инициализацияToolStripMenuItem.Name = "инициализацияToolStripMenuItem";
            this.инициализацияToolStripMenuItem.Text = "Инициализация";
            this.инициализацияToolStripMenuItem.Visible = false;
            this.рассылкаToolStripMenuItem.Name = "рассылкаToolStripMenuItem";
            this.рассылкаToolStripMenuItem.Text = "Рассылка";
            this.рассылкаToolStripMenuItem.Visible = false;
            this.обновлениеПОToolStripMenuItem.Name = "обновлениеПОToolStripMenuItem";
            this.обновлениеПОToolStripMenuItem.Text = "Обновление ПО";
            this.обновлениеПОToolStripMenuItem.Click += new System.EventHandler(this.обновлениеПОToolStripMenuItem_Click);
            this.драйверыToolStripMenuItem.Name = "драйверыToolStripMenuItem";
            this.драйверыToolStripMenuItem.Text = "Установленные драйверы";
            this.драйверыToolStripMenuItem.Click += new System.EventHandler(this.драйверыToolStripMenuItem_Click);
            this.парольToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.пользовательToolStripMenuItem,
            this.администраторToolStripMenuItem});
            this.парольToolStripMenuItem.Name = "парольToolStripMenuItem";
            this.парольToolStripMenuItem.Text = "Смена пароля";
            this.пользовательToolStripMenuItem.Name = "пользовательToolStripMenuItem";
            this.пользовательToolStripMenuItem.Text = "Пользователь";
            this.пользовательToolStripMenuItem.Click += new System.EventHandler(this.пользовательToolStripMenuItem_Click);
            this.администраторToolStripMenuItem.Name = "администраторToolStripMenuItem";
            this.администраторToolStripMenuItem.Text = "Администратор";
            this.администраторToolStripMenuItem.Click += new System.EventHandler(this.администраторToolStripMenuItem_Click);
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Text = "Настройки программы";
            this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
            this.параметрыЗаписиToolStripMenuItem.Name = "параметрыЗаписиToolStripMenuItem";
            this.параметрыЗаписиToolStripMenuItem.Text = "Параметры записи";
            this.параметрыЗаписиToolStripMenuItem.Click += new System.EventHandler(this.параметрыЗаписиToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tb_WriteRCS,
            this.tb_GSM,
            this.COM_port_cbx});
            this.toolStrip1.Name = "toolStrip1";
            this.tb_WriteRCS.Name = "tb_WriteRCS";
            this.tb_WriteRCS.Text = "Записать в регистратор";
            this.tb_WriteRCS.Click += new System.EventHandler(this.записатьВРегистраторToolStripMenuItem_Click);
            this.tb_GSM.Name = "tb_GSM";
            this.tb_GSM.Text = "GSM модем";
            this.tb_GSM.Click += new System.EventHandler(this.tb_GSM_Click);
            this.COM_port_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.COM_port_cbx.Name = "COM_port_cbx";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusMessage,
            this.modeRSC_label,
            this.port_label,
            this.fw_label,
            this.stUser});
            this.statusStrip1.Name = "statusStrip1";
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Spring = true;
            this.StatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modeRSC_label.Name = "modeRSC_label";
            this.port_label.Name = "port_label";
            this.fw_label.Name = "fw_label";
            this.stUser.IsLink = true;
            this.stUser.Name = "stUser";
            this.stUser.Click += new System.EventHandler(this.stUser_Click);
            // 
            // tileControl1
            // 
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Size = new System.Drawing.Size(420, 400);
            this.tileGroup1.Items.Add(this.tile_ReadFromDev);
            this.tileGroup1.Items.Add(this.tile_WriteToDev);
            this.tileGroup1.Items.Add(this.tile_RadFromFile);
            this.tileGroup1.Items.Add(this.tile_WriteToFile);
            this.tileGroup1.Items.Add(this.tile_Map);
            this.tileGroup1.Items.Add(this.tile_ParamsConnect);
            this.tileGroup1.Items.Add(this.tile_Devices);
            this.tileGroup1.Items.Add(this.tile_Mem);
            this.tileGroup1.Items.Add(this.tile_Test);
            this.tileGroup1.Items.Add(this.tile_Login);
            this.tileGroup1.Name = "tileGroup1";
            this.tile_ReadFromDev.Name = "tile_ReadFromDev";
            this.tile_ReadFromDev.Text = "Чтение из регистратора";
            this.tile_ReadFromDev.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_ReadFromDev_ItemClick);
            this.tile_WriteToDev.Name = "tile_WriteToDev";
            this.tile_WriteToDev.Text = "Запись в регистратор";
            this.tile_WriteToDev.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_WriteToDev_ItemClick);
            this.tile_RadFromFile.Name = "tile_RadFromFile";
            this.tile_RadFromFile.Text = "Чтение из файла";
            this.tile_RadFromFile.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_RadFromFile_ItemClick);
            this.tile_WriteToFile.Name = "tile_WriteToFile";
            this.tile_WriteToFile.Text = "Запись в файл";
            this.tile_WriteToFile.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_WriteToFile_ItemClick);
            this.tile_Map.Name = "tile_Map";
            this.tile_Map.Text = "Конфигурация";
            this.tile_Map.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_Map_ItemClick);
            this.tile_ParamsConnect.Name = "tile_ParamsConnect";
            this.tile_ParamsConnect.Text = "Параметры связи";
            this.tile_ParamsConnect.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_ParamsConnect_ItemClick);
            this.tile_Devices.Name = "tile_Devices";
            this.tile_Devices.Text = "Регистраторы";
            this.tile_Devices.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_Devices_ItemClick);
            this.tile_Mem.Name = "tile_Mem";
            this.tile_Mem.Text = "Память";
            this.tile_Mem.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_Mem_ItemClick);
            this.tile_Test.Name = "tile_Test";
            this.tile_Test.Text = "Тесты";
            this.tile_Test.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_Test_ItemClick);
            this.tile_Login.Name = "tile_Login";
            this.tile_Login.Text = "Уровень доступа";
            this.tile_Login.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tile_Login_ItemClick);
            // 
            // Proj_Container
            // 
            this.Proj_Container.Controls.Add(this.RegsList);
            this.Proj_Container.Controls.Add(this.RefPointName);
            this.Proj_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Proj_Container.Name = "Proj_Container";
            this.Proj_Container.Visible = false;
            // 
            // RegsList
            // 
            this.RegsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegsList.HideSelection = false;
            this.RegsList.MultiSelect = false;
            this.RegsList.Name = "RegsList";
            this.RegsList.View = System.Windows.Forms.View.List;
            this.RegsList.SelectedIndexChanged += new System.EventHandler(this.RegsList_SelectedIndexChanged);
            // 
            // RefPointName
            // 
            this.RefPointName.Dock = System.Windows.Forms.DockStyle.Top;
            this.RefPointName.Name = "RefPointName";
            this.RefPointName.Size = new System.Drawing.Size(300, 20);
            // 
            // blinkTimer
            // 
            this.blinkTimer.Interval = 300;
            this.blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);
            // 
            // mainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.Proj_Container);
            this.Controls.Add(this.tileControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "Конфигуратор";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.Proj_Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem читатьИзРегистратораToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem читатьИзФайлаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem записатьВРегистраторToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem записатьВФайлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem режимToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem технологическийРежимToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem рабочийРежимToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сервисToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_TimeSet;
        private System.Windows.Forms.ToolStripMenuItem памятьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_Test;
        private System.Windows.Forms.ToolStripMenuItem инициализацияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem рассылкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обновлениеПОToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem драйверыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem парольToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem пользовательToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem администраторToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem параметрыЗаписиToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tb_WriteRCS;
        private System.Windows.Forms.ToolStripButton tb_GSM;
        private System.Windows.Forms.ToolStripComboBox COM_port_cbx;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusMessage;
        private System.Windows.Forms.ToolStripStatusLabel modeRSC_label;
        private System.Windows.Forms.ToolStripStatusLabel port_label;
        private System.Windows.Forms.ToolStripStatusLabel fw_label;
        private System.Windows.Forms.ToolStripStatusLabel stUser;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tile_ReadFromDev;
        private DevExpress.XtraEditors.TileItem tile_WriteToDev;
        private DevExpress.XtraEditors.TileItem tile_RadFromFile;
        private DevExpress.XtraEditors.TileItem tile_WriteToFile;
        private DevExpress.XtraEditors.TileItem tile_Map;
        private DevExpress.XtraEditors.TileItem tile_ParamsConnect;
        private DevExpress.XtraEditors.TileItem tile_Devices;
        private DevExpress.XtraEditors.TileItem tile_Mem;
        private DevExpress.XtraEditors.TileItem tile_Test;
        private DevExpress.XtraEditors.TileItem tile_Login;
        private System.Windows.Forms.Panel Proj_Container;
        private System.Windows.Forms.ListView RegsList;
        private System.Windows.Forms.Label RefPointName;
        private System.Windows.Forms.Timer blinkTimer;
    }
}
