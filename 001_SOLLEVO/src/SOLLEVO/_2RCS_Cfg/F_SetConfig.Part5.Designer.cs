using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Editor ranges are fixed here: bit 1–255, parameter length 1–4 two-byte blocks, records
        /// 1–65535, polls 1–127.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_SetConfig));
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.N_NumBit_DI.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.N_NumBit_DI.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.N_NumBit_DI.Name = "N_NumBit_DI";
            this.N_NumBit_DI.Size = new System.Drawing.Size(62, 21);
            this.N_NumBit_DI.TabIndex = 5;
            this.N_NumBit_DI.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.N_NumBit_DI.ValueChanged += new System.EventHandler(this.t_NBD_DI_TextChanged);
            //
            // N_NumRow_DI
            //
            this.N_NumRow_DI.Location = new System.Drawing.Point(170, 165);
            this.N_NumRow_DI.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.N_NumRow_DI.Name = "N_NumRow_DI";
            this.N_NumRow_DI.Size = new System.Drawing.Size(62, 21);
            this.N_NumRow_DI.TabIndex = 7;
            this.N_NumRow_DI.ValueChanged += new System.EventHandler(this.t_NBD_DI_TextChanged);
            //
            // label62
            //
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(72, 124);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(65, 13);
            this.label62.TabIndex = 6;
            this.label62.Text = "Номер бита";
            //
            // Page_Reg
            //
            this.Page_Reg.Controls.Add(this.groupControl13);
            this.Page_Reg.Name = "Page_Reg";
            this.Page_Reg.Size = new System.Drawing.Size(484, 470);
            this.Page_Reg.Text = "Page_Reg";
            //
            // groupControl13
            //
            this.groupControl13.Controls.Add(this.label77);
            this.groupControl13.Controls.Add(this.panel11);
            this.groupControl13.Controls.Add(this.t_BDLen);
            this.groupControl13.Controls.Add(this.t_BDType);
            this.groupControl13.Controls.Add(this.label74);
            this.groupControl13.Controls.Add(this.label76);
            this.groupControl13.Controls.Add(this.C1);
            this.groupControl13.Controls.Add(this.label75);
            this.groupControl13.Controls.Add(this.C0);
            this.groupControl13.Controls.Add(this.t_ParVal_Reg);
            this.groupControl13.Controls.Add(this.n_MBReg_NRow);
            this.groupControl13.Controls.Add(this.label73);
            this.groupControl13.Controls.Add(this.cb_MBReg_Type);
            this.groupControl13.Controls.Add(this.t_NDB_Reg);
            this.groupControl13.Controls.Add(this.label51);
            this.groupControl13.Controls.Add(this.n_MBReg_Len);
            this.groupControl13.Controls.Add(this.label67);
            this.groupControl13.Controls.Add(this.label64);
            this.groupControl13.Controls.Add(this.label66);
            this.groupControl13.Controls.Add(this.b_MBRegSelect);
            this.groupControl13.Controls.Add(this.label65);
            this.groupControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl13.Location = new System.Drawing.Point(0, 0);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(484, 470);
            this.groupControl13.TabIndex = 5;
            this.groupControl13.Text = "Входные регистры";
            //
            // label77
            //
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(323, 191);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(111, 13);
            this.label77.TabIndex = 32;
            this.label77.Text = "(2-х байтные блоки)";
            //
            // panel11
            //
            this.panel11.Controls.Add(this.b_Reg_Del);
            this.panel11.Controls.Add(this.b_Reg_OK);
            this.panel11.Controls.Add(this.b_Reg_No);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(2, 427);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(480, 41);
            this.panel11.TabIndex = 20;
            //
            // b_Reg_Del
            //
            this.b_Reg_Del.Location = new System.Drawing.Point(192, 12);
            this.b_Reg_Del.Name = "b_Reg_Del";
            this.b_Reg_Del.Size = new System.Drawing.Size(75, 23);
            this.b_Reg_Del.TabIndex = 13;
            this.b_Reg_Del.Text = "Удалить";
            this.b_Reg_Del.UseVisualStyleBackColor = true;
            this.b_Reg_Del.Click += new System.EventHandler(this.b_Reg_Del_Click);
            //
            // b_Reg_OK
            //
            this.b_Reg_OK.Location = new System.Drawing.Point(44, 12);
            this.b_Reg_OK.Name = "b_Reg_OK";
            this.b_Reg_OK.Size = new System.Drawing.Size(75, 23);
            this.b_Reg_OK.TabIndex = 11;
            this.b_Reg_OK.Text = "button3";
            this.b_Reg_OK.UseVisualStyleBackColor = true;
            this.b_Reg_OK.Click += new System.EventHandler(this.b_Reg_OK_Click);
            //
            // b_Reg_No
            //
            this.b_Reg_No.Location = new System.Drawing.Point(368, 12);
            this.b_Reg_No.Name = "b_Reg_No";
            this.b_Reg_No.Size = new System.Drawing.Size(75, 23);
            this.b_Reg_No.TabIndex = 12;
            this.b_Reg_No.Text = "Отмена";
            this.b_Reg_No.UseVisualStyleBackColor = true;
            this.b_Reg_No.Click += new System.EventHandler(this.b_Reg_No_Click);
            //
            // t_BDLen
            //
            this.t_BDLen.Location = new System.Drawing.Point(216, 146);
            this.t_BDLen.Name = "t_BDLen";
            this.t_BDLen.ReadOnly = true;
            this.t_BDLen.Size = new System.Drawing.Size(100, 21);
            this.t_BDLen.TabIndex = 31;
            //
            // t_BDType
            //
            this.t_BDType.Location = new System.Drawing.Point(216, 106);
            this.t_BDType.Name = "t_BDType";
            this.t_BDType.ReadOnly = true;
            this.t_BDType.Size = new System.Drawing.Size(100, 21);
            this.t_BDType.TabIndex = 30;
            //
            // label74
            //
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(72, 30);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(30, 13);
            this.label74.TabIndex = 22;
            this.label74.Text = "База";
            //
            // label76
            //
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(72, 150);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(89, 13);
            this.label76.TabIndex = 27;
            this.label76.Text = "Длина значения";
            //
            // C1
            //
            this.C1.Location = new System.Drawing.Point(216, 266);
            this.C1.Name = "C1";
            this.C1.Size = new System.Drawing.Size(100, 21);
            this.C1.TabIndex = 7;
            this.C1.Text = "1";
            this.C1.TextChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            this.C1.Validated += new System.EventHandler(this.C0_Validated);
            //
            // label75
            //
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(72, 110);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(110, 13);
            this.label75.TabIndex = 26;
            this.label75.Text = "Тип значения в базе";
            //
            // C0
            //
            this.C0.Location = new System.Drawing.Point(216, 306);
            this.C0.Name = "C0";
            this.C0.Size = new System.Drawing.Size(100, 21);
            this.C0.TabIndex = 6;
            this.C0.Text = "0";
            this.C0.TextChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            this.C0.Validated += new System.EventHandler(this.C0_Validated);
            //
            // t_ParVal_Reg
            //
            this.t_ParVal_Reg.Location = new System.Drawing.Point(216, 66);
            this.t_ParVal_Reg.Name = "t_ParVal_Reg";
            this.t_ParVal_Reg.ReadOnly = true;
            this.t_ParVal_Reg.Size = new System.Drawing.Size(100, 21);
            this.t_ParVal_Reg.TabIndex = 25;
            this.t_ParVal_Reg.TextChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            //
            // n_MBReg_NRow
            //
            this.n_MBReg_NRow.Location = new System.Drawing.Point(217, 346);
            this.n_MBReg_NRow.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.n_MBReg_NRow.Name = "n_MBReg_NRow";
            this.n_MBReg_NRow.Size = new System.Drawing.Size(101, 21);
            this.n_MBReg_NRow.TabIndex = 8;
            this.n_MBReg_NRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_MBReg_NRow.ValueChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            //
            // label73
            //
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(72, 70);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(59, 13);
            this.label73.TabIndex = 24;
            this.label73.Text = "Смещение";
            //
            // cb_MBReg_Type
            //
            this.cb_MBReg_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MBReg_Type.FormattingEnabled = true;
            this.cb_MBReg_Type.Items.AddRange(new object[] {
            "Unsigned BIN",
            "BIN",
            "BCD",
            "Float 4 байта",
            "Float 8 байт"});
            this.cb_MBReg_Type.Location = new System.Drawing.Point(216, 226);
            this.cb_MBReg_Type.Name = "cb_MBReg_Type";
            this.cb_MBReg_Type.Size = new System.Drawing.Size(102, 21);
            this.cb_MBReg_Type.TabIndex = 5;
            this.cb_MBReg_Type.SelectedIndexChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            //
            // t_NDB_Reg
            //
            this.t_NDB_Reg.Location = new System.Drawing.Point(216, 26);
            this.t_NDB_Reg.Name = "t_NDB_Reg";
            this.t_NDB_Reg.ReadOnly = true;
            this.t_NDB_Reg.Size = new System.Drawing.Size(100, 21);
            this.t_NDB_Reg.TabIndex = 23;
            this.t_NDB_Reg.TextChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            //
            // label51
            //
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(73, 193);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(96, 13);
            this.label51.TabIndex = 9;
            this.label51.Text = "Длина параметра";
            //
            // n_MBReg_Len
            //
            this.n_MBReg_Len.Location = new System.Drawing.Point(216, 189);
            this.n_MBReg_Len.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.n_MBReg_Len.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_MBReg_Len.Name = "n_MBReg_Len";
            this.n_MBReg_Len.Size = new System.Drawing.Size(101, 21);
            this.n_MBReg_Len.TabIndex = 4;
            this.n_MBReg_Len.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_MBReg_Len.ValueChanged += new System.EventHandler(this.t_NDB_Reg_TextChanged);
            //
            // label67
            //
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(72, 350);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(75, 13);
            this.label67.TabIndex = 13;
            this.label67.Text = "Номер записи";
            //
            // label64
            //
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(72, 230);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(87, 13);
            this.label64.TabIndex = 10;
            this.label64.Text = "Формат данных";
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(72, 310);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(137, 13);
            this.label66.TabIndex = 12;
            this.label66.Text = "Коэффициент полинома 0";
            //
            // b_MBRegSelect
            //
            this.b_MBRegSelect.Location = new System.Drawing.Point(333, 70);
            this.b_MBRegSelect.Name = "b_MBRegSelect";
            this.b_MBRegSelect.Size = new System.Drawing.Size(116, 39);
            this.b_MBRegSelect.TabIndex = 3;
            this.b_MBRegSelect.Text = "Выбрать значение";
            this.b_MBRegSelect.UseVisualStyleBackColor = true;
            this.b_MBRegSelect.Click += new System.EventHandler(this.b_MBRegSelect_Click);
            //
            // label65
            //
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(72, 270);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(137, 13);
            this.label65.TabIndex = 11;
            this.label65.Text = "Коэффициент полинома 1";
            //
            // flowLayoutPanel2
            //
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.SystemColors.Info;
            this.flowLayoutPanel2.Controls.Add(this.label50);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(723, 17);
            this.flowLayoutPanel2.TabIndex = 8;
            //
            // label50
            //
            this.label50.AutoSize = true;
            this.label50.Dock = System.Windows.Forms.DockStyle.Top;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label50.Location = new System.Drawing.Point(3, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(336, 17);
            this.label50.TabIndex = 0;
            this.label50.Text = "Работа с таблицами описания ModBus-регистров";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // xPage_DB_new
            //
            this.xPage_DB_new.Controls.Add(this.gb_DBDetal);
            this.xPage_DB_new.Controls.Add(this.gb_base);
            this.xPage_DB_new.Name = "xPage_DB_new";
            this.xPage_DB_new.Size = new System.Drawing.Size(723, 511);
            this.xPage_DB_new.Text = "xPage_DB_new";
            this.xPage_DB_new.Enter += new System.EventHandler(this.xPage_DB_new_Enter);
            //
            // gb_DBDetal
            //
            this.gb_DBDetal.Controls.Add(this.gb_list);
            this.gb_DBDetal.Controls.Add(this.panelControl3);
            this.gb_DBDetal.Controls.Add(this.panelControl2);
            this.gb_DBDetal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DBDetal.Location = new System.Drawing.Point(113, 0);
            this.gb_DBDetal.Name = "gb_DBDetal";
            this.gb_DBDetal.Padding = new System.Windows.Forms.Padding(5);
            this.gb_DBDetal.Size = new System.Drawing.Size(610, 511);
            this.gb_DBDetal.TabIndex = 6;
            this.gb_DBDetal.Text = "Параметры базы";
            this.gb_DBDetal.Visible = false;
            this.gb_DBDetal.Leave += new System.EventHandler(this.gb_DBDetal_Leave);
            //
            // gb_list
            //
            this.gb_list.Controls.Add(this.chl_DB);
            this.gb_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_list.Location = new System.Drawing.Point(7, 177);
            this.gb_list.Name = "gb_list";
            this.gb_list.Padding = new System.Windows.Forms.Padding(5);
            this.gb_list.Size = new System.Drawing.Size(596, 301);
            this.gb_list.TabIndex = 15;
            this.gb_list.Text = "Подключенные устройства";
            //
            // chl_DB
            //
            this.chl_DB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chl_DB.Location = new System.Drawing.Point(7, 26);
            this.chl_DB.Name = "chl_DB";
            this.chl_DB.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.chl_DB.Size = new System.Drawing.Size(582, 268);
            this.chl_DB.TabIndex = 0;
            this.chl_DB.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chl_DB_ItemCheck);
            //
            // panelControl3
            //
            this.panelControl3.Controls.Add(this.cb_Type_BD);
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Controls.Add(this.gb_op);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.gb_opr);
            this.panelControl3.Controls.Add(this.labelControl3);
            this.panelControl3.Controls.Add(this.ch_BDAct);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.sp_RecCount);
            this.panelControl3.Controls.Add(this.l_chan);
            this.panelControl3.Controls.Add(this.cb_Chanel);
            this.panelControl3.Controls.Add(this.cb_Type_Mem);
            this.panelControl3.Controls.Add(this.cb_LenHead);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(7, 26);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(596, 151);
            this.panelControl3.TabIndex = 14;
            //
            // cb_Type_BD
            //
            this.cb_Type_BD.Location = new System.Drawing.Point(78, 5);
            this.cb_Type_BD.Name = "cb_Type_BD";
            this.cb_Type_BD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Type_BD.Properties.Items.AddRange(new object[] {
            "Периодическая база",
            "Периодическая по изменениям",
            "Журнал регистратора",
            "Архивная база"});
            this.cb_Type_BD.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Type_BD.Size = new System.Drawing.Size(177, 20);
            this.cb_Type_BD.TabIndex = 5;
            this.cb_Type_BD.SelectedIndexChanged += new System.EventHandler(this.cb_Type_BD_SelectedIndexChanged);
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(7, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Тип базы";
            //
            // gb_op
            //
            this.gb_op.Controls.Add(this.ch_Priority);
            this.gb_op.Controls.Add(this.cb_Block);
            this.gb_op.Controls.Add(this.labelControl6);
            this.gb_op.Location = new System.Drawing.Point(437, 8);
            this.gb_op.Name = "gb_op";
            this.gb_op.Size = new System.Drawing.Size(140, 133);
            this.gb_op.TabIndex = 12;
            this.gb_op.TabStop = false;
            this.gb_op.Text = "Особые параметры";
            //
            // ch_Priority
            //
            this.ch_Priority.Location = new System.Drawing.Point(10, 31);
            this.ch_Priority.Name = "ch_Priority";
            this.ch_Priority.Properties.Caption = "Высокий приоритет";
            this.ch_Priority.Size = new System.Drawing.Size(122, 19);
            this.ch_Priority.TabIndex = 4;
            //
            // cb_Block
            //
            this.cb_Block.Location = new System.Drawing.Point(10, 93);
            this.cb_Block.Name = "cb_Block";
            this.cb_Block.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Block.Properties.Items.AddRange(new object[] {
            "Выключена",
            "Год",
            "Месяц",
            "День",
            "Час"});
            this.cb_Block.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Block.Size = new System.Drawing.Size(112, 20);
            this.cb_Block.TabIndex = 3;
            //
            // labelControl6
            //
            this.labelControl6.Location = new System.Drawing.Point(10, 75);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(121, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Блокировка по периоду";
            //
            // labelControl2
            //
            this.labelControl2.Location = new System.Drawing.Point(7, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Тип памяти";
            //
            // gb_opr
            //
            this.gb_opr.Controls.Add(this.cb_TOSelect);
            this.gb_opr.Controls.Add(this.labelControl7);
            this.gb_opr.Controls.Add(this.labelControl5);
            this.gb_opr.Controls.Add(this.n_CountOpr);
            this.gb_opr.Controls.Add(this.c_PerOpr);
            this.gb_opr.Controls.Add(this.rg_Opros);
            this.gb_opr.Location = new System.Drawing.Point(173, 31);
            this.gb_opr.Name = "gb_opr";
            this.gb_opr.Size = new System.Drawing.Size(258, 110);
            this.gb_opr.TabIndex = 11;
            this.gb_opr.TabStop = false;
            this.gb_opr.Text = "Настройка опроса базы";
            //
            // cb_TOSelect
            //
            this.cb_TOSelect.Location = new System.Drawing.Point(114, 73);
            this.cb_TOSelect.Name = "cb_TOSelect";
            this.cb_TOSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_TOSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_TOSelect.Size = new System.Drawing.Size(54, 20);
            this.cb_TOSelect.TabIndex = 5;
            //
            // labelControl7
            //
            this.labelControl7.Location = new System.Drawing.Point(142, 46);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(38, 13);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "Период";
            //
            // labelControl5
            //
            this.labelControl5.Location = new System.Drawing.Point(120, 19);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Количество";
            //
            // n_CountOpr
            //
            this.n_CountOpr.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_CountOpr.Location = new System.Drawing.Point(184, 16);
            this.n_CountOpr.Name = "n_CountOpr";
            this.n_CountOpr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.n_CountOpr.Properties.MaxValue = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.n_CountOpr.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_CountOpr.Size = new System.Drawing.Size(68, 20);
            this.n_CountOpr.TabIndex = 2;
            this.n_CountOpr.EditValueChanged += new System.EventHandler(this.sp_RecCount_ValueChanged);
            //
            // c_PerOpr
            //
            this.c_PerOpr.Location = new System.Drawing.Point(184, 42);
            this.c_PerOpr.Name = "c_PerOpr";
            this.c_PerOpr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.c_PerOpr.Properties.Items.AddRange(new object[] {
            "год",
            "месяц",
            "день",
            "час",
            "минута"});
            this.c_PerOpr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.c_PerOpr.Size = new System.Drawing.Size(68, 20);
            this.c_PerOpr.TabIndex = 1;
            //
            // rg_Opros
            //
            this.rg_Opros.Dock = System.Windows.Forms.DockStyle.Left;
            this.rg_Opros.Location = new System.Drawing.Point(3, 17);
            this.rg_Opros.Name = "rg_Opros";
            this.rg_Opros.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rg_Opros.Properties.Appearance.Options.UseBackColor = true;
            this.rg_Opros.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rg_Opros.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Периодически"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "По таблице №")});
            this.rg_Opros.Size = new System.Drawing.Size(103, 90);
            this.rg_Opros.TabIndex = 0;
            this.rg_Opros.SelectedIndexChanged += new System.EventHandler(this.rg_Opros_SelectedIndexChanged);
            //
            // labelControl3
            //
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(7, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 26);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Количество записей";
            //
            // ch_BDAct
            //
            this.ch_BDAct.Location = new System.Drawing.Point(299, 6);
            this.ch_BDAct.Name = "ch_BDAct";
            this.ch_BDAct.Properties.Caption = "База активна";
            this.ch_BDAct.Size = new System.Drawing.Size(98, 19);
            this.ch_BDAct.TabIndex = 10;
            //
            // labelControl4
            //
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(7, 96);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(69, 26);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Длина метки времени";
            //
            // sp_RecCount
            //
            this.sp_RecCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sp_RecCount.Location = new System.Drawing.Point(78, 63);
            this.sp_RecCount.Name = "sp_RecCount";
            this.sp_RecCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sp_RecCount.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.sp_RecCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sp_RecCount.Size = new System.Drawing.Size(81, 20);
            this.sp_RecCount.TabIndex = 9;
            this.sp_RecCount.ValueChanged += new System.EventHandler(this.sp_RecCount_ValueChanged);
            //
            // l_chan
            //
            this.l_chan.Location = new System.Drawing.Point(7, 125);
            this.l_chan.Name = "l_chan";
            this.l_chan.Size = new System.Drawing.Size(31, 13);
            this.l_chan.TabIndex = 4;
            this.l_chan.Text = "Канал";
            //
            // cb_Chanel
            //
            this.cb_Chanel.Location = new System.Drawing.Point(78, 121);
            this.cb_Chanel.Name = "cb_Chanel";
            this.cb_Chanel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Chanel.Properties.Items.AddRange(new object[] {
            "№ 1",
            "№ 2",
            "№ 3",
            "№ 4",
            "№ 5"});
            this.cb_Chanel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Chanel.Size = new System.Drawing.Size(81, 20);
            this.cb_Chanel.TabIndex = 8;
            this.cb_Chanel.SelectedIndexChanged += new System.EventHandler(this.cb_Chanel_SelectedIndexChanged);
            //
            // cb_Type_Mem
            //
            this.cb_Type_Mem.EditValue = "RAM";
            this.cb_Type_Mem.Location = new System.Drawing.Point(78, 34);
            this.cb_Type_Mem.Name = "cb_Type_Mem";
            this.cb_Type_Mem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Type_Mem.Properties.Items.AddRange(new object[] {
            "CPU RAM",
            "RAM",
            "FLASH",
            "EEPROM"});
            this.cb_Type_Mem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Type_Mem.Size = new System.Drawing.Size(81, 20);
            this.cb_Type_Mem.TabIndex = 6;
            //
            // cb_LenHead
            //
            this.cb_LenHead.Location = new System.Drawing.Point(78, 92);
            this.cb_LenHead.Name = "cb_LenHead";
            this.cb_LenHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_LenHead.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cb_LenHead.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_LenHead.Size = new System.Drawing.Size(81, 20);
            this.cb_LenHead.TabIndex = 7;
            this.cb_LenHead.SelectedValueChanged += new System.EventHandler(this.sp_RecCount_ValueChanged);
            //
            // panelControl2
            //
            this.panelControl2.Controls.Add(this.l_LifeTime);
            this.panelControl2.Controls.Add(this.l_DBVolume);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(7, 478);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(596, 26);
            this.panelControl2.TabIndex = 13;
            //
            // l_LifeTime
            //
            this.l_LifeTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.l_LifeTime.Location = new System.Drawing.Point(2, 2);
            this.l_LifeTime.Name = "l_LifeTime";
            this.l_LifeTime.Size = new System.Drawing.Size(181, 13);
            this.l_LifeTime.TabIndex = 1;
            this.l_LifeTime.Text = "Расчетный срок(лет) службы базы:";
            this.l_LifeTime.Visible = false;
            //
            // l_DBVolume
            //
            this.l_DBVolume.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_DBVolume.Location = new System.Drawing.Point(371, 2);
            this.l_DBVolume.Name = "l_DBVolume";
            this.l_DBVolume.Size = new System.Drawing.Size(223, 13);
            this.l_DBVolume.TabIndex = 0;
            this.l_DBVolume.Text = "Длина записи: 0 байт. Размер базы: 0 байт.";
            //
            // gb_base
            //
            this.gb_base.Controls.Add(this.G_DBList);
            this.gb_base.Controls.Add(this.panelControl1);
            this.gb_base.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_base.Location = new System.Drawing.Point(0, 0);
            this.gb_base.Name = "gb_base";
            this.gb_base.Padding = new System.Windows.Forms.Padding(5);
            this.gb_base.Size = new System.Drawing.Size(113, 511);
            this.gb_base.TabIndex = 5;
            this.gb_base.Text = "Базы";
            //
            // G_DBList
            //
            this.G_DBList.DataSource = this.T_DB;
            this.G_DBList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_DBList.Location = new System.Drawing.Point(7, 90);
            this.G_DBList.MainView = this.G_DBList_View;
            this.G_DBList.Name = "G_DBList";
            this.G_DBList.Size = new System.Drawing.Size(99, 414);
            this.G_DBList.TabIndex = 1;
            this.G_DBList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.G_DBList_View});
            this.G_DBList.Click += new System.EventHandler(this.G_DBList_Click);
            //
            // T_DB
            //
            this.T_DB.DeleteObjectOnRemove = true;
            this.T_DB.ObjectType = typeof(SOLLEVO._2RCS_DB.DB);
            this.T_DB.Session = this.session1;
            //
            // G_DBList_View
            //
            this.G_DBList_View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBName,
            this.colBString,
            this.colId2,
            this.colIdx,
            this.colNotValid,
            this.gridColumn5,
            this.gridColumn6});
            this.G_DBList_View.ContextButtonOptions.BottomPanelColor = System.Drawing.SystemColors.Control;
            this.G_DBList_View.ContextButtonOptions.TopPanelColor = System.Drawing.SystemColors.Control;
            this.G_DBList_View.GridControl = this.G_DBList;
            this.G_DBList_View.Name = "G_DBList_View";
            this.G_DBList_View.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.G_DBList_View.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.G_DBList_View.OptionsBehavior.AutoSelectAllInEditor = false;
            this.G_DBList_View.OptionsBehavior.Editable = false;
            this.G_DBList_View.OptionsBehavior.FocusLeaveOnTab = true;
            this.G_DBList_View.OptionsBehavior.ReadOnly = true;
            this.G_DBList_View.OptionsFind.AllowFindPanel = false;
            this.G_DBList_View.OptionsFind.HighlightFindResults = false;
            this.G_DBList_View.OptionsFind.ShowClearButton = false;
            this.G_DBList_View.OptionsFind.ShowCloseButton = false;
            this.G_DBList_View.OptionsFind.ShowFindButton = false;
            this.G_DBList_View.OptionsTiles.ItemSize = new System.Drawing.Size(70, 70);
            this.G_DBList_View.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.G_DBList_View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            tileViewItemElement1.Column = this.colBName;
            tileViewItemElement1.Image = ((System.Drawing.Image)(resources.GetObject("tileViewItemElement1.Image")));
            tileViewItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileViewItemElement1.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomOutside;
            tileViewItemElement1.Text = "colBName";
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.G_DBList_View.TileTemplate.Add(tileViewItemElement1);
            this.G_DBList_View.ItemCustomize += new DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventHandler(this.G_DBList_View_ItemCustomize);
            //
            // gridColumn5
            //
            this.gridColumn5.FieldName = "Reg_Id!";
            this.gridColumn5.Name = "gridColumn5";
            //
            // gridColumn6
            //
            this.gridColumn6.FieldName = "Reg_Id!Key";
            this.gridColumn6.Name = "gridColumn6";
            //
            // panelControl1
            //
            this.panelControl1.Controls.Add(this.b_BDDel);
            this.panelControl1.Controls.Add(this.b_BDAdd);
            this.panelControl1.Controls.Add(this.cb_BDFilter);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(7, 26);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(99, 64);
            this.panelControl1.TabIndex = 1;
            //
            // b_BDDel
            //
            this.b_BDDel.Image = ((System.Drawing.Image)(resources.GetObject("b_BDDel.Image")));
            this.b_BDDel.Location = new System.Drawing.Point(55, 28);
            this.b_BDDel.Name = "b_BDDel";
            this.b_BDDel.Size = new System.Drawing.Size(36, 30);
            this.b_BDDel.TabIndex = 2;
            this.b_BDDel.ToolTip = "Удалить текущую базу";
            this.b_BDDel.Click += new System.EventHandler(this.b_BDDel_Click);
            //
            // b_BDAdd
            //
            this.b_BDAdd.Image = ((System.Drawing.Image)(resources.GetObject("b_BDAdd.Image")));
            this.b_BDAdd.Location = new System.Drawing.Point(6, 28);
            this.b_BDAdd.Name = "b_BDAdd";
            this.b_BDAdd.Size = new System.Drawing.Size(36, 30);
            this.b_BDAdd.TabIndex = 1;
            this.b_BDAdd.ToolTip = "Добавить новую БД";
            this.b_BDAdd.Click += new System.EventHandler(this.b_BDAdd_Click);
            //
            // cb_BDFilter
            //
            this.cb_BDFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cb_BDFilter.Location = new System.Drawing.Point(2, 2);
            this.cb_BDFilter.Name = "cb_BDFilter";
            this.cb_BDFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_BDFilter.Properties.Items.AddRange(new object[] {
            "Все базы",
            "Периодические",
            "Периодические по изменениям",
            "Журнал регистратора",
            "Архивные"});
            this.cb_BDFilter.Size = new System.Drawing.Size(95, 20);
            this.cb_BDFilter.TabIndex = 1;
            this.cb_BDFilter.ToolTip = "Фильтр показа баз";
            this.cb_BDFilter.SelectedIndexChanged += new System.EventHandler(this.cb_BDFilter_SelectedIndexChanged);
            //
            // xPage_TAT
            //
            this.xPage_TAT.Controls.Add(this.panelControl5);
            this.xPage_TAT.Controls.Add(this.flowLayoutPanel3);
            this.xPage_TAT.Name = "xPage_TAT";
            this.xPage_TAT.Size = new System.Drawing.Size(723, 511);
            this.xPage_TAT.Text = "xPage_TAT";
            this.xPage_TAT.Leave += new System.EventHandler(this.xPage_TAT_Leave);
            //
            // panelControl5
            //
            this.panelControl5.Controls.Add(this.g_tat);
            this.panelControl5.Controls.Add(this.ch_tat_on);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(0, 17);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(723, 494);
            this.panelControl5.TabIndex = 19;
            //
            // g_tat
            //
            this.g_tat.Controls.Add(this.labelControl9);
            this.g_tat.Controls.Add(this.s_tat_num);
            this.g_tat.Controls.Add(this.ch_tat_f1);
            this.g_tat.Controls.Add(this.labelControl10);
            this.g_tat.Controls.Add(this.ch_tat_f2);
            this.g_tat.Controls.Add(this.c_tat_per);
            this.g_tat.Location = new System.Drawing.Point(81, 66);
            this.g_tat.Name = "g_tat";
            this.g_tat.Size = new System.Drawing.Size(401, 241);
            this.g_tat.TabIndex = 18;
            this.g_tat.Text = "Характеристики автотестирования";
            //
            // labelControl9
            //
            this.labelControl9.Location = new System.Drawing.Point(14, 33);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(181, 13);
            this.labelControl9.TabIndex = 14;
            this.labelControl9.Text = "Базовый период автотестирования";
            //
            // s_tat_num
            //
            this.s_tat_num.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.s_tat_num.Location = new System.Drawing.Point(50, 101);
            this.s_tat_num.MenuManager = this.barManager1;
            this.s_tat_num.Name = "s_tat_num";
            this.s_tat_num.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.s_tat_num.Size = new System.Drawing.Size(45, 20);
            this.s_tat_num.TabIndex = 16;
            this.s_tat_num.EditValueChanged += new System.EventHandler(this.ch_tat_f1_CheckedChanged);
            //
            // ch_tat_f1
            //
            this.ch_tat_f1.Location = new System.Drawing.Point(14, 127);
            this.ch_tat_f1.MenuManager = this.barManager1;
            this.ch_tat_f1.Name = "ch_tat_f1";
            this.ch_tat_f1.Properties.Caption = "записывать результат тестирования в базу-журнал";
            this.ch_tat_f1.Size = new System.Drawing.Size(299, 19);
            this.ch_tat_f1.TabIndex = 11;
            this.ch_tat_f1.CheckedChanged += new System.EventHandler(this.ch_tat_f1_CheckedChanged);
            //
            // labelControl10
            //
            this.labelControl10.Location = new System.Drawing.Point(14, 82);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(261, 13);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "Количество запусков автотестирования за период";
            //
            // ch_tat_f2
            //
            this.ch_tat_f2.Location = new System.Drawing.Point(14, 163);
            this.ch_tat_f2.MenuManager = this.barManager1;
            this.ch_tat_f2.Name = "ch_tat_f2";
            this.ch_tat_f2.Properties.Caption = "безусловный запуск автотестирования при рестарте/включении ";
            this.ch_tat_f2.Size = new System.Drawing.Size(379, 19);
            this.ch_tat_f2.TabIndex = 12;
            this.ch_tat_f2.CheckedChanged += new System.EventHandler(this.ch_tat_f1_CheckedChanged);
            //
            // c_tat_per
            //
            this.c_tat_per.Location = new System.Drawing.Point(50, 52);
            this.c_tat_per.Name = "c_tat_per";
            this.c_tat_per.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.c_tat_per.Properties.Items.AddRange(new object[] {
            "год",
            "месяц",
            "сутки",
            "час",
            "минута"});
            this.c_tat_per.Size = new System.Drawing.Size(68, 20);
            this.c_tat_per.TabIndex = 13;
            this.c_tat_per.SelectedIndexChanged += new System.EventHandler(this.ch_tat_f1_CheckedChanged);
            //
            // ch_tat_on
            //
            this.ch_tat_on.Location = new System.Drawing.Point(55, 22);
            this.ch_tat_on.MenuManager = this.barManager1;
            this.ch_tat_on.Name = "ch_tat_on";
            this.ch_tat_on.Properties.Caption = "Задействовать автотестирование в регистраторе";
            this.ch_tat_on.Size = new System.Drawing.Size(290, 19);
            this.ch_tat_on.TabIndex = 10;
            this.ch_tat_on.Tag = "0";
            this.ch_tat_on.CheckedChanged += new System.EventHandler(this.ch_tat_on_CheckedChanged);
            //
            // flowLayoutPanel3
            //
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.BackColor = System.Drawing.SystemColors.Info;
            this.flowLayoutPanel3.Controls.Add(this.label48);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(723, 17);
            this.flowLayoutPanel3.TabIndex = 9;
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.Dock = System.Windows.Forms.DockStyle.Top;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label48.Location = new System.Drawing.Point(3, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(350, 17);
            this.label48.TabIndex = 0;
            this.label48.Text = "Настройка таблиц автотестирования регистратора";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // xPage_104
            //
            this.xPage_104.Controls.Add(this.Pan_104);
            this.xPage_104.Controls.Add(this.panelControl9);
            this.xPage_104.Controls.Add(this.flowLayoutPanel4);
            this.xPage_104.Name = "xPage_104";
            this.xPage_104.Size = new System.Drawing.Size(723, 511);
            this.xPage_104.Text = "xPage_104";
            //
            // Pan_104
            //
            this.Pan_104.Controls.Add(this.groupControl14);
            this.Pan_104.Controls.Add(this.pan104_head);
            this.Pan_104.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_104.Location = new System.Drawing.Point(0, 49);
            this.Pan_104.Name = "Pan_104";
            this.Pan_104.Size = new System.Drawing.Size(723, 462);
            this.Pan_104.TabIndex = 9;
            //
            // groupControl14
            //
            this.groupControl14.Controls.Add(this.P104_Detal);
            this.groupControl14.Controls.Add(this.panelControl6);
            this.groupControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl14.Location = new System.Drawing.Point(2, 85);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl14.Size = new System.Drawing.Size(719, 375);
            this.groupControl14.TabIndex = 35;
            this.groupControl14.Text = "Группы";
            //
            // P104_Detal
            //
            this.P104_Detal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P104_Detal.Location = new System.Drawing.Point(152, 26);
            this.P104_Detal.Name = "P104_Detal";
            this.P104_Detal.SelectedTabPage = this.P104_GrOp;
            this.P104_Detal.Size = new System.Drawing.Size(560, 342);
            this.P104_Detal.TabIndex = 37;
            this.P104_Detal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.P104_GrOp,
            this.P104_BDP,
            this.P104_OI});
            //
            // P104_GrOp
            //
            this.P104_GrOp.Controls.Add(this.pan_Group104Detal);
            this.P104_GrOp.Name = "P104_GrOp";
            this.P104_GrOp.Size = new System.Drawing.Size(554, 314);
            this.P104_GrOp.Text = "Описание группы";
            //
            // pan_Group104Detal
            //
            this.pan_Group104Detal.Controls.Add(this.Ch_P5_3);
            this.pan_Group104Detal.Controls.Add(this.Ch_P5_2);
            this.pan_Group104Detal.Controls.Add(this.Ch_P5_1);
            this.pan_Group104Detal.Controls.Add(this.Gr_P3_ASDU);
            this.pan_Group104Detal.Controls.Add(this.label88);
            this.pan_Group104Detal.Controls.Add(this.label49);
            this.pan_Group104Detal.Controls.Add(this.Gr_P9);
            this.pan_Group104Detal.Controls.Add(this.label56);
            this.pan_Group104Detal.Controls.Add(this.Gr_P8);
            this.pan_Group104Detal.Controls.Add(this.label57);
        }
    }
}
