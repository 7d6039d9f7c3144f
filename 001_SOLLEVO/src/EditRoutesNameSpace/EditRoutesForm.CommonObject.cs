/*
 * Holds the shared base for the editor's per-mode frame sets, plus the designer layout of the
 * route editing form. commonObject declares abstract handlers that every concrete frame set must
 * implement: loading, cell editing, add/remove/clear, OK, the hex/ASCII switch, drag-and-drop,
 * right-click and pattern application. Optional hooks for variants, tabs and cycle menu items are
 * empty virtuals. Its concrete helpers convert packed bit fields to display strings (baud, format,
 * interval) and back, clamp numeric inputs to field ranges, and pull request/response bytes out of
 * a frame as hex text. InitializeComponent creates the form's controls and attaches their events
 * to form-level handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;

namespace EditRoutesNameSpace
{
    public partial class EditRoutesForm : Form
    {
        #region Повнолактивный класс, на основе которого создаются наборы фреймов для каждого режима работы

        private abstract partial class commonObject
        {
            /// <summary>
            /// загрузить данные
            /// </summary>
            public abstract void loadFrom();

            /// <summary>
            /// Both cell-edit handlers are abstract, so each mode decides which cells may be edited
            /// and how the typed value is written back.
            /// </summary>
            public abstract void cellEditStarting(object sender, CellEditEventArgs e);
            public abstract void CellEditFinishing(object sender, CellEditEventArgs e);

            public abstract void add_ToolStripMenuItem(object sender, EventArgs e, string[] s,
                int numberSection);

            public abstract void removeToolStripMenuItem(object sender, EventArgs e);
            public abstract void clearToolStripMenuItem(object sender, EventArgs e);
            public abstract bool okButtonClick(object sender, EventArgs e);
            public abstract void hexAscii(bool hex, bool reWrite = true);

            public abstract void dragAndDrop(EditRoutesForm.Node sourse, EditRoutesForm.Node target,
                string position, int index);

            public abstract void dataTreeListView1_CellRightClick(object sender,
                CellRightClickEventArgs e, EditRoutesForm form);

            /// <summary>
            /// Применить шаблоны
            /// </summary>
            public abstract void addPatternFrame(List<List<int>> mask, List<string[]> frames,
                List<byte[]> identification);

            /// <summary>
            /// The base returns null, so any caller using a frame set that does not override this
            /// must handle a null array.
            /// </summary>
            public virtual int[] betaTest()
            {
                return null;
            }

            /// <summary>
            /// Добавить вариант
            /// </summary>
            public virtual void plusVariant(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// Удалить вариант
            /// </summary>
            public virtual void minusVariant(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// This and the following virtual hooks do nothing in the base, so a frame set
            /// overrides only the variant, tab and cycle actions it supports and the rest are
            /// silent no-ops.
            /// </summary>
            public virtual void ClearVariant(object sender, EventArgs e)
            {
            }

            public virtual void ClearAll(object sender, EventArgs e)
            {
            }

            public virtual void tabControl_SelectedIndexChanged(object sender, EventArgs e)
            {
            }

            public virtual void началоЦикла_ToolStripMenuItem_Click(object sender, EventArgs e)
            {
            }

            public virtual void фреймПередачи_ToolStripMenuItem_Click(object sender, EventArgs e)
            {
            }

            public virtual void конецЦикла_ToolStripMenuItem_Click(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// Reads only bits 0 and 1: (false,true) gives 10, (true,false) gives 50, (true,true)
            /// gives 100. The array must hold at least two bits or the indexer throws.
            /// </summary>
            public byte getInterval(BitArray baInt)
            {
                if (baInt[0] == false && baInt[1] == true)
                    return 10;
                else if (baInt[0] == true && baInt[1] == false)
                    return 50;
                else if (baInt[0] == true && baInt[1] == true)
                    return 100;
                // Both bits false, the only remaining case, gives 0.
                return 0;
            }

            /// <summary>
            /// Returns a two-element array of request hex and response hex, each empty when its
            /// length byte is zero. Example: lengths 2 and 3 take request bytes from indexes 12–13
            /// and response bytes from 14–16.
            /// </summary>
            public string[] getRequest(List<byte> someFrame)
            {
                int rs = 0; //длина запроса
                int rs1 = 0; //длина ответа
                // If the list is too short for index 11, the indexer throws and both lengths are
                // read one position earlier, at 9 and 10. The data offsets below still start at
                // 12.
                try
                {
                    rs = someFrame[10]; //длина запроса
                    rs1 = someFrame[11]; //длина ответа
                }
                catch
                {
                    rs = someFrame[9];
                    rs1 = someFrame[10];
                }

                byte[] rsr = new byte[rs]; //длина запроса
                byte[] rsr1 = new byte[rs1]; //длина ответа

                // The response immediately follows the request, so its start is shifted by the
                // request length.
                int rsRec = 12; // начало запроса
                int rsr1Rec = 12 + rs; //начало ответа

                string str = "";
                if (rs != 0)
                {
                    for (int i = 0; i < rs; i++) //запрос
                        rsr[i] = someFrame[i + rsRec];
                    // BitConverter.ToString gives text such as "0A-1B"; removing the dashes leaves
                    // "0A1B".
                    str = BitConverter.ToString(rsr);
                    str = str.Replace("-", "");
                }
                string str1 = "";
                if (rs1 != 0)
                {
                    for (int i = 0; i < rs1; i++) //ответ
                        rsr1[i] = someFrame[i + rsr1Rec];
                    str1 = BitConverter.ToString(rsr1);
                    str1 = str1.Replace("-", "");
                }

                string[] rq = { str, str1 };
                return rq;
            }

            /// <summary>
            /// Округление до одного (целого) байта
            /// </summary>
            public int getOneByte(int val)
            {
                // Clamps to 0..25500 and truncates to a multiple of 100, so the value divided by
                // 100 fits 0..255. For example, 1299 becomes 1200, and -5 becomes 0.
                if (val < 0)
                    return 0;
                else if (val > 25500)
                    return 25500;
                int a = (val / 100) * 100;
                return a;
            }

            /// <summary>
            /// Same truncation with a ceiling of 6553500, so the value divided by 100 fits
            /// 0..65535. For example, 99 becomes 0.
            /// </summary>
            public int getTimePause(int val)
            {
                if (val < 0)
                    return 0;
                else if (val > 6553500)
                    return 6553500;
                int a = (val / 100) * 100;
                return a;
            }

            /// <summary>
            /// Plain clamp to 0..31; in-range values pass through unchanged.
            /// </summary>
            public int getRep(int val)
            {
                if (val < 0)
                    return 0;
                else if (val > 31)
                    return 31;
                else
                    return val;
            }

            /// <summary>
            /// Plain clamp to 0..255.
            /// </summary>
            public int getBreak(int val)
            {
                if (val < 0)
                    return 0;
                else if (val > 255)
                    return 255;
                else
                    return val;
            }

            /// <summary>
            /// Maps the integer helper.BitArrayToByte produces to one of 16 rates, codes 0..15. Any
            /// other code yields an empty string. getNumberOfBaud performs the reverse lookup.
            /// </summary>
            public string getBaud(BitArray baud)
            {
                int a = helper.BitArrayToByte(baud);
                switch (a)
                {
                    case 0:
                        return "300";
                    case 1:
                        return "600";
                    case 2:
                        return "1200";
                    case 3:
                        return "2400";
                    case 4:
                        return "4800";
                    case 5:
                        return "9600";
                    case 6:
                        return "19200";
                    case 7:
                        return "28800";
                    case 8:
                        return "38400";
                    case 9:
                        return "57600";
                    case 10:
                        return "115200";
                    case 11:
                        return "230400";
                    case 12:
                        return "460800";
                    case 13:
                        return "921600";
                    case 14:
                        return "1843200";
                    case 15:
                        return "3686400";
                    default:
                        return "";
                }
            }

            /// <summary>
            /// The data/parity code must be 0..6 and the stop code 0 or 1; any other pair falls
            /// through to an empty string.
            /// </summary>
            public string getFormat(BitArray format, BitArray stopBit)
            {
                int a = helper.BitArrayToByte(format);
                int b = helper.BitArrayToByte(stopBit);
                int[] c = new int[] { a, b };
                if ((c[0] == 0) && (c[1] == 0)) //8N1 8O1 8E1 8S1 8M1 7O1 7E1
                    return "8N1";
                else if ((c[0] == 1) && (c[1] == 0))
                    return "8O1";
                else if ((c[0] == 2) && (c[1] == 0))
                    return "8E1";
                else if ((c[0] == 3) && (c[1] == 0))
                    return "8S1";
                else if ((c[0] == 4) && (c[1] == 0))
                    return "8M1";
                else if ((c[0] == 5) && (c[1] == 0))
                    return "7O1";
                else if ((c[0] == 6) && (c[1] == 0))
                    return "7E1";
                else if ((c[0] == 0) && (c[1] == 1))
                    return "8N2";
                else if ((c[0] == 1) && (c[1] == 1))
                    return "8O2";
                else if ((c[0] == 2) && (c[1] == 1))
                    return "8E2";
                else if ((c[0] == 3) && (c[1] == 1))
                    return "8S2";
                else if ((c[0] == 4) && (c[1] == 1))
                    return "8M2";
                else if ((c[0] == 5) && (c[1] == 1))
                    return "7O2";
                else if ((c[0] == 6) && (c[1] == 1))
                    return "7E2";
                // Reached for unknown combinations, such as format code 7 or stop code 2.
                return "";
            }

            /// <summary>
            /// Unknown strings, including the empty string, return 0, which is also the code for
            /// "300", so they round-trip as 300.
            /// </summary>
            public int getNumberOfBaud(string baudString)
            {
                switch (baudString)
                {
                    case "300":
                        return 0;
                    case "600":
                        return 1;
                    case "1200":
                        return 2;
                    case "2400":
                        return 3;
                    case "4800":
                        return 4;
                    case "9600":
                        return 5;
                    case "19200":
                        return 6;
                    case "28800":
                        return 7;
                    case "38400":
                        return 8;
                    case "57600":
                        return 9;
                    case "115200":
                        return 10;
                    case "230400":
                        return 11;
                    case "460800":
                        return 12;
                    case "921600":
                        return 13;
                    case "1843200":
                        return 14;
                    case "3686400":
                        return 15;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Unlike getFormat, this returns one combined index: format code plus 7 when there are
            /// two stop bits. For example, "8E2" is 2 + 7 = 9. Unknown strings return 0, the "8N1"
            /// index.
            /// </summary>
            public int getNumberOfFormat(string formatString)
            {
                switch (formatString)
                {
                    case "8N1":
                        return 0;
                    case "8O1":
                        return 1;
                    case "8E1":
                        return 2;
                    case "8S1":
                        return 3;
                    case "8M1":
                        return 4;
                    case "7O1":
                        return 5;
                    case "7E1":
                        return 6;
                    case "8N2":
                        return 7;
                    case "8O2":
                        return 8;
                    case "8E2":
                        return 9;
                    case "8S2":
                        return 10;
                    case "8M2":
                        return 11;
                    case "7O2":
                        return 12;
                    case "7E2":
                        return 13;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Maps "0", "10", "50" and "100" to 0..3; any other text, including null, returns 0.
            /// </summary>
            public int getNumberOfInterval(string intervalString)
            {
                switch (intervalString)
                {
                    case "0":
                        return 0;
                    case "10":
                        return 1;
                    case "50":
                        return 2;
                    case "100":
                        return 3;
                }
                return 0;
            }

            /// <summary>
            /// Lets through digits, '.', backspace, and the Ctrl+C and Ctrl+V control characters;
            /// every other key is swallowed by setting Handled.
            /// </summary>
            public void tb_numbersOnly_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control) // если нажат Ctrl
                    {
                        if (e.KeyChar == 3 || e.KeyChar == 22) //Ctrl+C or Ctrl+V
                            return;
                    }
                    // Backspace (code 8) is left unhandled so deletion still works in the text
                    // box.
                    if (e.KeyChar != 8) // бакспейс
                        e.Handled = true;
                }
            }
        }

        #endregion Повнолактивный класс, на основе которого создаются наборы фреймов для каждого режима работы

        /// <summary>
        /// Builds every control inside SuspendLayout/ResumeLayout so layout runs once at the end.
        /// dataTreeListView1 gets contextMenuStrip1, virtual mode, double-click editing and
        /// drag-and-drop. contextMenuStrip2's items have no click handlers, and this method assigns
        /// that menu to no control. panel1, both radio buttons and frameIncaps_button start hidden.
        /// Only ok_button sets DialogResult.OK. dataTreeListView1 is added before tabControl1,
        /// giving it a lower z-order index, so it is drawn above the tab pages it overlaps.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.добавитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.очиститьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.началоЦикла_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.фреймПередачи_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.конецЦикла_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTreeListView1 = new BrightIdeasSoftware.DataTreeListView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ok_button = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.hexASCII_checkBox = new System.Windows.Forms.CheckBox();
            this.cancel_button = new System.Windows.Forms.Button();
            this.removeVariant_button = new System.Windows.Forms.Button();
            this.addVariant_button = new System.Windows.Forms.Button();
            this.clearAll_btn = new System.Windows.Forms.Button();
            this.clearVariant_btn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.withoutIncaps_radioButton = new System.Windows.Forms.RadioButton();
            this.mercury225_radioButton = new System.Windows.Forms.RadioButton();
            this.frameIncaps_button = new System.Windows.Forms.Button();
            this.patterns_button = new System.Windows.Forms.Button();
            this.reOpenVariant_checkBox = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTreeListView1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьToolStripMenuItem,
            this.очиститьToolStripMenuItem,
            this.удалитьToolStripMenuItem,
            this.toolStripMenuItem5,
            this.началоЦикла_ToolStripMenuItem,
            this.фреймПередачи_ToolStripMenuItem,
            this.конецЦикла_ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(159, 142);
            // 
            // добавитьToolStripMenuItem
            // 
            this.добавитьToolStripMenuItem.Name = "добавитьToolStripMenuItem";
            this.добавитьToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.добавитьToolStripMenuItem.Text = "Добавить";
            this.добавитьToolStripMenuItem.Click += new System.EventHandler(this.добавитьToolStripMenuItem_Click);
            // 
            // очиститьToolStripMenuItem
            // 
            this.очиститьToolStripMenuItem.Name = "очиститьToolStripMenuItem";
            this.очиститьToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.очиститьToolStripMenuItem.Text = "Очистить";
            this.очиститьToolStripMenuItem.Click += new System.EventHandler(this.очиститьToolStripMenuItem_Click);
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(155, 6);
            // 
            // началоЦикла_ToolStripMenuItem
            // 
            this.началоЦикла_ToolStripMenuItem.Name = "началоЦикла_ToolStripMenuItem";
            this.началоЦикла_ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.началоЦикла_ToolStripMenuItem.Text = "Начало цикла";
            this.началоЦикла_ToolStripMenuItem.Click += new System.EventHandler(this.началоЦикла_ToolStripMenuItem_Click);
            // 
            // фреймПередачи_ToolStripMenuItem
            // 
            this.фреймПередачи_ToolStripMenuItem.Name = "фреймПередачи_ToolStripMenuItem";
            this.фреймПередачи_ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.фреймПередачи_ToolStripMenuItem.Text = "Фрейм передачи";
            this.фреймПередачи_ToolStripMenuItem.Click += new System.EventHandler(this.фреймПередачи_ToolStripMenuItem_Click);
            // 
            // конецЦикла_ToolStripMenuItem
            // 
            this.конецЦикла_ToolStripMenuItem.Name = "конецЦикла_ToolStripMenuItem";
            this.конецЦикла_ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.конецЦикла_ToolStripMenuItem.Text = "Конец цикла";
            this.конецЦикла_ToolStripMenuItem.Click += new System.EventHandler(this.конецЦикла_ToolStripMenuItem_Click);
            // 
            // dataTreeListView1
            // 
            this.dataTreeListView1.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.dataTreeListView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dataTreeListView1.BackColor = System.Drawing.SystemColors.Window;
            this.dataTreeListView1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.dataTreeListView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataTreeListView1.DataSource = null;
            this.dataTreeListView1.FullRowSelect = true;
            this.dataTreeListView1.GridLines = true;
            this.dataTreeListView1.IsSearchOnSortColumn = false;
            this.dataTreeListView1.IsSimpleDragSource = true;
            this.dataTreeListView1.IsSimpleDropSink = true;
            this.dataTreeListView1.Location = new System.Drawing.Point(21, 64);
            this.dataTreeListView1.Name = "dataTreeListView1";
            this.dataTreeListView1.OwnerDraw = true;
            this.dataTreeListView1.RootKeyValueString = "";
            this.dataTreeListView1.ShowGroups = false;
            this.dataTreeListView1.ShowImagesOnSubItems = true;
            this.dataTreeListView1.ShowKeyColumns = false;
            this.dataTreeListView1.ShowSortIndicators = false;
            this.dataTreeListView1.Size = new System.Drawing.Size(1119, 272);
            this.dataTreeListView1.TabIndex = 3;
            this.dataTreeListView1.UseAlternatingBackColors = true;
            this.dataTreeListView1.UseCompatibleStateImageBehavior = false;
            this.dataTreeListView1.UseFiltering = true;
            this.dataTreeListView1.View = System.Windows.Forms.View.Details;
            this.dataTreeListView1.VirtualMode = true;
            this.dataTreeListView1.BeforeSorting += new System.EventHandler<BrightIdeasSoftware.BeforeSortingEventArgs>(this.dataTreeListView1_BeforeSorting);
            this.dataTreeListView1.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.dataTreeListView1_CellEditFinishing);
            this.dataTreeListView1.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.dataTreeListView1_CellEditStarting);
            this.dataTreeListView1.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.dataTreeListView1_CellRightClick);
            this.dataTreeListView1.ModelCanDrop += new System.EventHandler<BrightIdeasSoftware.ModelDropEventArgs>(this.dataTreeListView1_ModelCanDrop);
            this.dataTreeListView1.ModelDropped += new System.EventHandler<BrightIdeasSoftware.ModelDropEventArgs>(this.dataTreeListView1_ModelDropped);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(93, 70);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(92, 22);
            this.toolStripMenuItem2.Text = "123";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(92, 22);
            this.toolStripMenuItem3.Text = "33";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(92, 22);
            this.toolStripMenuItem4.Text = "11";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1139, 303);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1131, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Вариант 1";
            // 
            // ok_button
            // 
            this.ok_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_button.Location = new System.Drawing.Point(1009, 466);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(66, 23);
            this.ok_button.TabIndex = 7;
            this.ok_button.Text = "ОК";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // hexASCII_checkBox
            // 
            this.hexASCII_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hexASCII_checkBox.AutoSize = true;
            this.hexASCII_checkBox.Checked = true;
            this.hexASCII_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hexASCII_checkBox.Location = new System.Drawing.Point(960, 6);
            this.hexASCII_checkBox.Name = "hexASCII_checkBox";
            this.hexASCII_checkBox.Size = new System.Drawing.Size(180, 17);
            this.hexASCII_checkBox.TabIndex = 9;
            this.hexASCII_checkBox.Text = "hex (строки приема/передачи)";
            this.hexASCII_checkBox.UseVisualStyleBackColor = true;
            this.hexASCII_checkBox.CheckedChanged += new System.EventHandler(this.hexASCII_checkBox_CheckedChanged);
            // 
            // cancel_button
            // 
            this.cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel_button.Location = new System.Drawing.Point(1081, 466);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(66, 23);
            this.cancel_button.TabIndex = 10;
            this.cancel_button.Text = "Отмена";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // removeVariant_button
            // 
            this.removeVariant_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.removeVariant_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.edit_remove_6641;
            this.removeVariant_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.removeVariant_button.Location = new System.Drawing.Point(92, 1);
            this.removeVariant_button.Name = "removeVariant_button";
            this.removeVariant_button.Size = new System.Drawing.Size(77, 25);
            this.removeVariant_button.TabIndex = 6;
            this.removeVariant_button.Text = "Вариант";
            this.removeVariant_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.removeVariant_button.UseVisualStyleBackColor = true;
            this.removeVariant_button.Click += new System.EventHandler(this.removeVariant_button_Click);
            // 
            // addVariant_button
            // 
            this.addVariant_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.addVariant_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.edit_add_5316;
            this.addVariant_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addVariant_button.Location = new System.Drawing.Point(12, 1);
            this.addVariant_button.Name = "addVariant_button";
            this.addVariant_button.Size = new System.Drawing.Size(74, 25);
            this.addVariant_button.TabIndex = 5;
            this.addVariant_button.Text = "Вариант";
            this.addVariant_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addVariant_button.UseVisualStyleBackColor = true;
            this.addVariant_button.Click += new System.EventHandler(this.addVariant_button_Click);
            // 
            // clearAll_btn
            // 
            this.clearAll_btn.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.history_clear_1720;
            this.clearAll_btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clearAll_btn.Location = new System.Drawing.Point(415, 1);
            this.clearAll_btn.Name = "clearAll_btn";
            this.clearAll_btn.Size = new System.Drawing.Size(98, 25);
            this.clearAll_btn.TabIndex = 18;
            this.clearAll_btn.Text = "Очистить все";
            this.clearAll_btn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clearAll_btn.UseVisualStyleBackColor = true;
            this.clearAll_btn.Click += new System.EventHandler(this.clearAll_btn_Click);
            // 
            // clearVariant_btn
            // 
            this.clearVariant_btn.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.history_clear_2086;
            this.clearVariant_btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clearVariant_btn.Location = new System.Drawing.Point(287, 1);
            this.clearVariant_btn.Name = "clearVariant_btn";
            this.clearVariant_btn.Size = new System.Drawing.Size(122, 25);
            this.clearVariant_btn.TabIndex = 19;
            this.clearVariant_btn.Text = " Очистить вариант";
            this.clearVariant_btn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clearVariant_btn.UseVisualStyleBackColor = true;
            this.clearVariant_btn.Click += new System.EventHandler(this.clearVariant_btn_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(12, 378);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1133, 80);
            this.panel1.TabIndex = 29;
            this.panel1.Visible = false;
            // 
            // withoutIncaps_radioButton
            // 
            this.withoutIncaps_radioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.withoutIncaps_radioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.withoutIncaps_radioButton.AutoSize = true;
            this.withoutIncaps_radioButton.BackColor = System.Drawing.Color.White;
            this.withoutIncaps_radioButton.Checked = true;
            this.withoutIncaps_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.withoutIncaps_radioButton.Location = new System.Drawing.Point(12, 351);
            this.withoutIncaps_radioButton.Name = "withoutIncaps_radioButton";
            this.withoutIncaps_radioButton.Size = new System.Drawing.Size(110, 23);
            this.withoutIncaps_radioButton.TabIndex = 30;
            this.withoutIncaps_radioButton.TabStop = true;
            this.withoutIncaps_radioButton.Text = "Без инкапсуляции";
            this.withoutIncaps_radioButton.UseVisualStyleBackColor = false;
            this.withoutIncaps_radioButton.Visible = false;
            this.withoutIncaps_radioButton.CheckedChanged += new System.EventHandler(this.withoutIncaps_radioButton_CheckedChanged);
            // 
            // mercury225_radioButton
            // 
            this.mercury225_radioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mercury225_radioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.mercury225_radioButton.AutoSize = true;
            this.mercury225_radioButton.BackColor = System.Drawing.SystemColors.Control;
            this.mercury225_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mercury225_radioButton.Location = new System.Drawing.Point(128, 351);
            this.mercury225_radioButton.Name = "mercury225_radioButton";
            this.mercury225_radioButton.Size = new System.Drawing.Size(120, 23);
            this.mercury225_radioButton.TabIndex = 31;
            this.mercury225_radioButton.Text = "Меркурий 225 PLC II";
            this.mercury225_radioButton.UseVisualStyleBackColor = false;
            this.mercury225_radioButton.Visible = false;
            this.mercury225_radioButton.CheckedChanged += new System.EventHandler(this.mercury225_radioButton_CheckedChanged);
            // 
            // frameIncaps_button
            // 
            this.frameIncaps_button.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frameIncaps_button.Location = new System.Drawing.Point(12, 466);
            this.frameIncaps_button.Name = "frameIncaps_button";
            this.frameIncaps_button.Size = new System.Drawing.Size(157, 23);
            this.frameIncaps_button.TabIndex = 32;
            this.frameIncaps_button.Text = "+ фрейм инкапсуляции";
            this.frameIncaps_button.UseVisualStyleBackColor = true;
            this.frameIncaps_button.Visible = false;
            this.frameIncaps_button.Click += new System.EventHandler(this.frameIncaps_button_Click);
            // 
            // patterns_button
            // 
            this.patterns_button.BackColor = System.Drawing.Color.AliceBlue;
            this.patterns_button.Location = new System.Drawing.Point(173, 1);
            this.patterns_button.Name = "patterns_button";
            this.patterns_button.Size = new System.Drawing.Size(75, 25);
            this.patterns_button.TabIndex = 33;
            this.patterns_button.Text = "Шаблоны";
            this.patterns_button.UseVisualStyleBackColor = false;
            this.patterns_button.Click += new System.EventHandler(this.patterns_button_Click);
            // 
            // reOpenVariant_checkBox
            // 
            this.reOpenVariant_checkBox.AutoSize = true;
            this.reOpenVariant_checkBox.Location = new System.Drawing.Point(572, 6);
            this.reOpenVariant_checkBox.Name = "reOpenVariant_checkBox";
            this.reOpenVariant_checkBox.Size = new System.Drawing.Size(368, 17);
            this.reOpenVariant_checkBox.TabIndex = 34;
            this.reOpenVariant_checkBox.Text = "переоткрывать маршрут при обращении к следующему устройству";
            this.reOpenVariant_checkBox.UseVisualStyleBackColor = true;
            this.reOpenVariant_checkBox.CheckedChanged += new System.EventHandler(this.reOpenVariant_checkBox_CheckedChanged);
            // 
            // EditRoutesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1152, 501);
            this.Controls.Add(this.reOpenVariant_checkBox);
            this.Controls.Add(this.patterns_button);
            this.Controls.Add(this.frameIncaps_button);
            this.Controls.Add(this.mercury225_radioButton);
            this.Controls.Add(this.withoutIncaps_radioButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.clearVariant_btn);
            this.Controls.Add(this.clearAll_btn);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.hexASCII_checkBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.removeVariant_button);
            this.Controls.Add(this.addVariant_button);
            this.Controls.Add(this.dataTreeListView1);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "EditRoutesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование фреймов";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditRoutesForm_FormClosing);
            this.Shown += new System.EventHandler(this.EditRoutesForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditRoutesForm_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTreeListView1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
