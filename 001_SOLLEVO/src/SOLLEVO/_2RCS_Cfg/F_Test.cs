/*
 * Windows Forms dialog that sends one of four device commands (0x0C, 0x0D, 0x63, 0x0F) through
 * WriteClass and shows the decoded reply in a grouped ListView with hex and binary columns. Each
 * button only chooses the command and hands it to RunCom. RunCom writes the command, then reads
 * the shared data object: testError turns data.maskError into data.codeError, and getResultRead
 * copies the reply buffer. The reply's length is checked before any byte is decoded.
 * Double-clicking a row opens BitView on its binary text, and C_FormSaver restores the window when
 * it is built and saves it when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;
using DevExpress.XtraEditors;


namespace SOLLEVO._2RCS_Cfg
    {
	public class F_Test : Form
		{
		private Button b_stat;
		private Button b_test;
		private GroupBox groupBox1;
		private ListView LW;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Label L_message;
		private ProgressBar progressBar1;
		private Panel panel1;
		private Button b_DBStart;
		private Button b_DRVErr;
		private System.ComponentModel.IContainer components = null;

		public F_Test()
			{
			InitializeComponent();
			C_FormSaver.RestoreForm(this);
			}

		/// <summary>
		/// Adds one row to group gr, with the value in hex and in zero-padded binary. bytecount
		/// above 2 is clamped to 2. With bytecount 1 the value is cast to byte, so only the low 8
		/// bits show in binary: 0x1A5 shows hex 1A5 but binary 10100101. Any bytecount other than 1
		/// takes the 16-bit branch.
		/// </summary>
		void AddList(string name, int value, int gr, int bytecount = 1)
			{
			if (bytecount > 2) bytecount = 2;
			int index = LW.Items.Add("").Index;
			LW.Items[index].Text = name;
			LW.Items[index].Group = LW.Groups[gr];
			LW.Items[index].SubItems.Add(value.ToString("X"));
			if (bytecount == 1)
				LW.Items[index].SubItems.Add(Convert.ToString((byte)value, 2).PadLeft(8, '0'));
			else
				LW.Items[index].SubItems.Add(Convert.ToString(value, 2).PadLeft(16, '0'));

            
			}

		/// <summary>
		/// Sets data.codeError from the error mask that came back with the command. A mask of the
		/// wrong length gives 0x65. For 0x0D the first nonzero of the two bytes wins. When the mask
		/// is all zero, or the command is not 0x0C or 0x0D, codeError is not assigned and keeps its
		/// previous value.
		/// </summary>
		void testError(byte command)
			{
			switch (command) // анализ на ошибки
				{
					case 0x0D: // проверка маски ошибки
						if (data.maskError.Count != 2) //странное количество байт ошибки
							data.codeError = 0x65;
						else
						if (data.maskError[0] != 0 || data.maskError[1] != 0) // ошибка
						{
							if (data.maskError[0] != 0)
								data.codeError = data.maskError[0];
							else
								data.codeError = data.maskError[1];
						}
						break;

					case 0x0C:
						if (data.maskError.Count != 1) //странное количество байт ошибки
							data.codeError = 0x65;
						else
						if (data.maskError[0] != 0) // ошибка
						{
							data.codeError = data.maskError[0];
						}
						break;
				}
			}

		/// <summary>
		/// Returns a copy of the reply buffer, so later writes to the shared buffer leave it
		/// unchanged. 0x0D takes buffer 1 and every other command takes buffer 0.
		/// </summary>
		byte[] getResultRead(byte command)
			{
			byte[] data1;
			if (command == 0x0D)
				{
				data1 = new byte[data.dataListReadPort[1].Length];
				Array.Copy(data.dataListReadPort[1], data1, data1.Length);
				}
			else
				{
				data1 = new byte[data.dataListReadPort[0].Length];
				Array.Copy(data.dataListReadPort[0], data1, data1.Length);
				}

			return data1;
			}

		/// <summary>
		/// Runs one request end to end: write, error check, length check, then decode into LW. The
		/// wait cursor is reset in finally, so it is restored on the early returns too.
		/// </summary>
		void RunCom(byte command)
			{
			Cursor = Cursors.WaitCursor;

			try
				{

				WriteClass W = new WriteClass();
				// The third argument, 2 for 0x0D and 1 for the others, matches the mask length
				// that testError expects for 0x0D and 0x0C.
				switch (command)
					{
						case 0x0D:
							W.WriteToPort(command, true, 2);
							break;

						case 0x0C:
							W.WriteToPort(command, false, 1);
							break;

						case 0x63:
						case 0x0F:
							W.WriteToPort(command, true, 1);
							break;
					}

				testError(command);

				// A device error shows the interpreted message and stops before LW is cleared, so
				// the previous results stay on screen.
				if (data.codeError != 0)
					{
					MessageBox.Show(ProtocolRCC.InterpretationError());
					return;
					}

				byte[] _data1 = getResultRead(command);


				// Expected reply lengths: 21 bytes for 0x0C and 26 for 0x0D. 0x63 needs a count
				// byte plus 4 bytes per record, so a count of 3 needs 13 bytes. 0x0F needs a count
				// byte plus that many bytes.
				bool condition = false;
				switch (command)
					{
						case 0x0C:
							condition = command == 0x0C && _data1.Length == 21;
							break;

						case 0x0D:
							condition = command == 0x0D && _data1.Length == 26;
							break;

						case 0x63:
							condition = command == 0x63 && _data1.Length == _data1[0] * 4 + 1;
							break;

						case 0x0F:
							condition = command == 0x0F && _data1.Length == _data1[0] + 1;
							break;
					}

				if (condition == false)
					{
					MessageBox.Show("Длина полученного ответа не та, которая ожидалась. Получено " + _data1.Length.ToString() + " байт.", "Внимание!");
					return;
					}

				LW.Items.Clear();
				int index;
				bool controlError = false;
				if (command == 0x63)
					{
					// Record i is a 32-bit value read with BitConverter at offset 1 + 4i, so
					// record 2 uses bytes 5 to 8. Tag keeps the same 32-bit binary string.
					for (int i = 0; i < _data1[0]; i++)
						{
						index = LW.Items.Add("Запись " + (i + 1).ToString()).Index;
						if (i == 0) LW.Items[index].Text += " (текущая)";
						if (i == 1) LW.Items[index].Text += " (предыдущая)";
						LW.Items[index].Group = LW.Groups[3];
						LW.Items[index].SubItems.Add(BitConverter.ToUInt32(_data1, 1 + i * 4).ToString("X"));
						LW.Items[index].SubItems.Add(Convert.ToString((long)BitConverter.ToUInt32(_data1, 1 + i * 4), 2).PadLeft(32, '0'));
						LW.Items[index].Tag = Convert.ToString((long)BitConverter.ToUInt32(_data1, 1 + i * 4), 2).PadLeft(32, '0');
						}
					}

				else if (command == 0x0F)
					{
					// Each date byte is printed in hex, so it reads as two decimal digits: bytes
					// 24 03 15 10 30 00 give "2024-3-15 10:30:0". A zero month or day cannot be
					// parsed, so the raw text is shown instead of calling DateTime.Parse.
					if (_data1[2] == 0 || _data1[3] == 0)
						{
						index = LW.Items.Add("Дата/время (не корректные)").Index;
						LW.Items[index].SubItems.Add("20" + _data1[1].ToString("X").PadLeft(2, '0') + '-' + _data1[2].ToString("X") + '-' +
													 _data1[3].ToString("X") + ' ' + _data1[4].ToString("X") + ':' + _data1[5].ToString("X") + ':' + _data1[6].ToString("X"));
						}
					else
						{
						index = LW.Items.Add("Дата/время").Index;
						DateTime dt = DateTime.Parse("20" + _data1[1].ToString("X").PadLeft(2, '0') + '-' + _data1[2].ToString("X") + '-' +
													 _data1[3].ToString("X") + ' ' + _data1[4].ToString("X") + ':' + _data1[5].ToString("X") + ':' + _data1[6].ToString("X"));
						LW.Items[index].SubItems.Add(dt.ToShortDateString() + ' ' + dt.ToShortTimeString());
						}
					LW.Items[index].Group = LW.Groups[4];


					// Driver fields sit at fixed offsets: 16-bit values at 7, 9, 11, 17 and 19,
					// and 32-bit values at 13 and 21. The last one reads bytes 21 to 24, so this
					// layout needs a reply of at least 25 bytes.
					index = LW.Items.Add("Ошибка последней неуспешной работы драйвера").Index;
					LW.Items[index].Group = LW.Groups[4];
					ushort val = BitConverter.ToUInt16(_data1, 7);
					LW.Items[index].SubItems.Add(val.ToString("X"));
					LW.Items[index].SubItems.Add(Convert.ToString(val, 2).PadLeft(16, '0'));

					index = LW.Items.Add("Все ошибки с момента включения").Index;
					LW.Items[index].Group = LW.Groups[4];
					val = BitConverter.ToUInt16(_data1, 9);
					LW.Items[index].SubItems.Add(val.ToString("X"));
					LW.Items[index].SubItems.Add(Convert.ToString(val, 2).PadLeft(16, '0'));

					index = LW.Items.Add("Код устройства, с которым работал драйвер").Index;
					LW.Items[index].Group = LW.Groups[4];
					val = BitConverter.ToUInt16(_data1, 11);
					LW.Items[index].SubItems.Add(val.ToString("X"));
					LW.Items[index].SubItems.Add(Convert.ToString(val, 2).PadLeft(16, '0'));

					// This row has only a hex column, so LW_DoubleClick ignores it.
					index = LW.Items.Add("Количество сбоев драйверов").Index;
					LW.Items[index].Group = LW.Groups[4];
					uint val1 = BitConverter.ToUInt32(_data1, 13);
					LW.Items[index].SubItems.Add(val1.ToString("X"));


					index = LW.Items.Add("Cтатус последней неуспешной работы драйвера").Index;
					LW.Items[index].Group = LW.Groups[4];
					val = BitConverter.ToUInt16(_data1, 17);
					LW.Items[index].SubItems.Add(val.ToString("X"));
					LW.Items[index].SubItems.Add(Convert.ToString(val, 2).PadLeft(16, '0'));

					index = LW.Items.Add("Все статусы неуспешной работы драйвера").Index;
					LW.Items[index].Group = LW.Groups[4];
					val = BitConverter.ToUInt16(_data1, 19);
					LW.Items[index].SubItems.Add(val.ToString("X"));
					LW.Items[index].SubItems.Add(Convert.ToString(val, 2).PadLeft(16, '0'));

					index = LW.Items.Add("Сетевой адрес устройства с которым была ошибка драйвера").Index;
					LW.Items[index].Group = LW.Groups[4];
					val1 = BitConverter.ToUInt32(_data1, 21);
					LW.Items[index].SubItems.Add(val1.ToString("X"));
					}
				else
					{
					int num;
					// For 0x0D, HWE and SWE are 16-bit values at offsets 0 and 2 and err is at
					// offset 4, and the shared fields start at 7. For 0x0C, byte 0 is the error
					// flag and the fields start at 2. There are 19 shared fields, so the last
					// index is 25 (of 26 bytes) or 20 (of 21 bytes).
					if (command == 0x0D)//тесты
						{
						UInt16 val = BitConverter.ToUInt16(_data1, 0);
						UInt16 val1 = BitConverter.ToUInt16(_data1, 2);
						AddList("HWE (аппаратные ошибки)", val, 0, 2);
						AddList("SWE (программные ошибки)", val1, 0, 2);
						AddList("err (ошибки текущего теста)", _data1[4], 0);

						// Only HWE and SWE set the warning; a nonzero err byte does not.
						controlError = (val + val1) != 0;

						num = 7;
						}
					else
						{
						controlError = _data1[0] != 0;
						num = 2;
						}

					AddList("errAll_i2c1 (ошибки EEPROM)", _data1[num++], 1);
					AddList("errAll_spi1 (ошибки RAM)", _data1[num++], 1);
					AddList("errAll_spi2 (ошибки FRAM)", _data1[num++], 1);
					AddList("errAll_clock (ошибки часов)", _data1[num++], 1);

					AddList("errAll_usart1 (канал1 беспрот. режим)", _data1[num++], 1);
					AddList("errAll_usart2 (канал2 беспрот. режим)", _data1[num++], 1);
					AddList("errAll_usart3 (канал3 беспрот. режим)", _data1[num++], 1);
					AddList("errAll_usart4 (канал4 беспрот. режим)", _data1[num++], 1);
					AddList("errAll_usart5 (канал5 беспрот. режим)", _data1[num++], 1);

					AddList("errAll_usart1 (канал1 прот. режим)", _data1[num++], 1);
					AddList("errAll_usart2 (канал2 прот. режим)", _data1[num++], 1);
					AddList("errAll_usart3 (канал3 прот. режим)", _data1[num++], 1);

					AddList("bat_status", _data1[num++], 1);
					AddList("HSEStatus", _data1[num++], 1);

					AddList("errAll_RGb (ошибки БД)", _data1[num++], 1);
					AddList("RG_tests (ошибки программ тестирования)", _data1[num++], 1);


					// The third argument here is the group index 2, "Статусы", not a byte count.
					AddList("RG_tests.status (статус программ тестирования)", _data1[num++], 2);
					AddList("RG_clock.status (статус часов)", _data1[num++], 2);
					AddList("RGb.status (статус программ баз)", _data1[num++], 2);

					if (controlError == false)
						{
						L_message.BackColor = BackColor;
						L_message.Text = "Ошибки не обнаружены!";
						}
					else
						{
						L_message.BackColor = Color.Orange;
						if (command == 0x0C)
							L_message.Text = "Внимание! В статистике обнаружены ошибки. Подробную информацию смотри в документации.";
						else
							L_message.Text = "Внимание! В результатах тестов обнаружены ошибки. Подробную информацию смотри в документации.";
						}
					}
				}

			finally
				{
				Cursor = Cursors.Default;
				}
			}

		private void b_stat_Click(object sender, EventArgs e)
			{
			RunCom(0x0C);
			}

		private void b_test_Click(object sender, EventArgs e)
			{
			// Only the test command is refused at access level 0. Statistics, the start database
			// and driver errors run at any level.
			if (data.user == 0)
				{
				MessageBox.Show("С текущим уровнем доступа данная операция недоступна.", "Внимание!");
				}
			else
				RunCom(0x0D);
			}

		private void F_Test_ResizeEnd(object sender, EventArgs e)
			{
			// Column 1 gets 1/6 of the width, column 2 gets 1/3, and column 0 takes the rest minus
			// 5. At width 415 that gives 69, 138 and 203.
			LW.Columns[1].Width = LW.Width / 6;
			LW.Columns[2].Width = LW.Width / 3;
			LW.Columns[0].Width = LW.Width - LW.Columns[2].Width - LW.Columns[1].Width - 5;
			}

		private void F_Test_Load(object sender, EventArgs e)
			{
			// Removes the three empty placeholder items that the designer adds.
			LW.Items.Clear();
			F_Test_ResizeEnd(sender, e);
			}

		private void b_DBStart_Click(object sender, EventArgs e)
			{
			RunCom(0x63);
			}

		private void LW_DoubleClick(object sender, EventArgs e)
			{
			int indexItem = LW.SelectedItems[0].Index;
			// Rows without a binary column, such as date rows and hex-only driver rows, do not
			// open BitView.
			if (LW.Items[indexItem].SubItems.Count < 3) return;
			string smode = LW.Items[indexItem].SubItems[2].Text;

			BitView BV = new BitView(smode, LW.SelectedItems[0].Group.ToString(), LW.Items[indexItem].SubItems[0].Text);
			BV.ShowDialog();
			}

		private void b_DRVErr_Click(object sender, EventArgs e)
			{
			RunCom(0x0F);
			}

		private void F_Test_FormClosing(object sender, FormClosingEventArgs e)
			{
			C_FormSaver.SaveForm(this);
			}

		#region Designer generation

		protected override void Dispose(bool disposing)
			{
			if (disposing && this.components != null)
				{
				this.components.Dispose();
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// The order of the groups added here sets the indices 0 to 4 that AddList and RunCom use:
		/// tests, errors, statuses, records, driver errors.
		/// </summary>
		private void InitializeComponent()
			{
        System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Тесты", System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Ошибки", System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Статусы", System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Записи", System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Ошибки драйверов", System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
        System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
        System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
        this.b_stat = new System.Windows.Forms.Button();
        this.b_test = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.LW = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.L_message = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.b_DRVErr = new System.Windows.Forms.Button();
        this.b_DBStart = new System.Windows.Forms.Button();
        this.groupBox1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // b_stat
        // 
        this.b_stat.Dock = System.Windows.Forms.DockStyle.Left;
        this.b_stat.Location = new System.Drawing.Point(0, 0);
        this.b_stat.Name = "b_stat";
        this.b_stat.Size = new System.Drawing.Size(115, 53);
        this.b_stat.TabIndex = 0;
        this.b_stat.Text = "Статистика ошибок программ регистратора";
        this.b_stat.UseVisualStyleBackColor = true;
        this.b_stat.Click += new System.EventHandler(this.b_stat_Click);
        // 
        // b_test
        // 
        this.b_test.Dock = System.Windows.Forms.DockStyle.Left;
        this.b_test.Location = new System.Drawing.Point(115, 0);
        this.b_test.Name = "b_test";
        this.b_test.Size = new System.Drawing.Size(102, 53);
        this.b_test.TabIndex = 1;
        this.b_test.Text = "Запуск тестов";
        this.b_test.UseVisualStyleBackColor = true;
        this.b_test.Click += new System.EventHandler(this.b_test_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.LW);
        this.groupBox1.Controls.Add(this.progressBar1);
        this.groupBox1.Controls.Add(this.L_message);
        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBox1.Location = new System.Drawing.Point(0, 53);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(421, 658);
        this.groupBox1.TabIndex = 2;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Результат";
        // 
        // LW
        // 
        this.LW.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
        this.LW.Dock = System.Windows.Forms.DockStyle.Fill;
        this.LW.GridLines = true;
        listViewGroup1.Header = "Тесты";
        listViewGroup1.Name = "ListViewGroup1";
        listViewGroup2.Header = "Ошибки";
        listViewGroup2.Name = "ListViewGroup2";
        listViewGroup3.Header = "Статусы";
        listViewGroup3.Name = "ListViewGroup3";
        listViewGroup4.Header = "Записи";
        listViewGroup4.Name = "DBStatrGroup";
        listViewGroup5.Header = "Ошибки драйверов";
        listViewGroup5.Name = "DRV_Err";
        this.LW.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5});
        this.LW.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.LW.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
        this.LW.Location = new System.Drawing.Point(3, 58);
        this.LW.MultiSelect = false;
        this.LW.Name = "LW";
        this.LW.Size = new System.Drawing.Size(415, 597);
        this.LW.TabIndex = 2;
        this.LW.UseCompatibleStateImageBehavior = false;
        this.LW.View = System.Windows.Forms.View.Details;
        this.LW.DoubleClick += new System.EventHandler(this.LW_DoubleClick);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Название";
        this.columnHeader1.Width = 220;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Hex";
        this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "Bin";
        this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new System.Drawing.Point(228, 16);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(100, 23);
        this.progressBar1.TabIndex = 4;
        this.progressBar1.Visible = false;
        // 
        // L_message
        // 
        this.L_message.Dock = System.Windows.Forms.DockStyle.Top;
        this.L_message.Location = new System.Drawing.Point(3, 16);
        this.L_message.Name = "L_message";
        this.L_message.Size = new System.Drawing.Size(415, 42);
        this.L_message.TabIndex = 3;
        this.L_message.Text = "Выберите требуемое действие";
        this.L_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.b_DRVErr);
        this.panel1.Controls.Add(this.b_DBStart);
        this.panel1.Controls.Add(this.b_test);
        this.panel1.Controls.Add(this.b_stat);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(421, 53);
        this.panel1.TabIndex = 3;
        // 
        // b_DRVErr
        // 
        this.b_DRVErr.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_DRVErr.Location = new System.Drawing.Point(310, 0);
        this.b_DRVErr.Name = "b_DRVErr";
        this.b_DRVErr.Size = new System.Drawing.Size(111, 53);
        this.b_DRVErr.TabIndex = 3;
        this.b_DRVErr.Text = "Ошибки драйверов данных";
        this.b_DRVErr.UseVisualStyleBackColor = true;
        this.b_DRVErr.Click += new System.EventHandler(this.b_DRVErr_Click);
        // 
        // b_DBStart
        // 
        this.b_DBStart.Dock = System.Windows.Forms.DockStyle.Left;
        this.b_DBStart.Location = new System.Drawing.Point(217, 0);
        this.b_DBStart.Name = "b_DBStart";
        this.b_DBStart.Size = new System.Drawing.Size(93, 53);
        this.b_DBStart.TabIndex = 2;
        this.b_DBStart.Text = "Просмотр базы старта";
        this.b_DBStart.UseVisualStyleBackColor = true;
        this.b_DBStart.Click += new System.EventHandler(this.b_DBStart_Click);
        // 
        // F_Test
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(421, 711);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.panel1);
        this.Name = "F_Test";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Тестирование конфигуратора";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Test_FormClosing);
        this.Load += new System.EventHandler(this.F_Test_Load);
        this.ResizeEnd += new System.EventHandler(this.F_Test_ResizeEnd);
        this.groupBox1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

			}
		#endregion
		}

	}
