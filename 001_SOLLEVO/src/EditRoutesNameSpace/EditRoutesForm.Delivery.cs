/*
 * Loads one delivery description (a byte list picked by indexOfDelivery from the shared
 * copyDelivery) into a tree list view with four sections, Connect, Send, Disconnect and Break, and
 * handles editing of its frames. loadFrom reads the section bounds from bytes 17–20 into map_list
 * and the frame start offsets from 4-byte values after byte 22. It slices out each frame's bytes,
 * turns them into strings in the flat frame_list (11 strings per frame), builds the tree and reads
 * the send cycle from bytes 14–16 into send_list. Cell edits are mapped back to frame_list by
 * getNumObject, written by changeValue, and followed by recount to renumber rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Data.SqlTypes;
using System.Drawing;

namespace EditRoutesNameSpace
{
	public partial class EditRoutesForm : Form
	{
		private partial class delivery : commonObject
		{
			private DataTreeListView dataTreeListView1;
			private CheckBox hexASCII_checkBox;
			private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
			private List<Node> dataNode;
			private CheckBox checkBox1;

			/// <summary>
			/// The constructor stores the caller's list object itself, not a copy, so changes made
			/// in place through it are seen by the caller.
			/// </summary>
			private List<List<byte>> copyDelivery;

			private int indexOfDelivery;
			private int indexUART;

			/// <summary>
			/// Returns a new array with the three send_list values; all three are -1 when no valid
			/// cycle was loaded.
			/// </summary>
			public override int[] betaTest()
			{
				return new int[] {send_list[0],send_list[1],send_list[2]};
			}

			private List<string> frame_list = new List<string>();
			/// <summary>
			/// Frame counts of the Connect, Send, Disconnect and Break sections, in that order;
			/// createTree adds this many child rows under each header.
			/// </summary>
			private int[] map_list = new int[4];
			/// <summary>
			/// Frame indices read from bytes 15, 14 and 16 of the description; setCicle resets all
			/// three to -1 together when any is outside the Send section.
			/// </summary>
			private int[] send_list = new int[] {-1,-1,-1};

			private ComboBox cbx = new ComboBox();
			/// <summary>
			/// Defaults used until loadFrom replaces them with the values from baudFormat.
			/// </summary>
			private String baud = "300", format = "8N1";

			/// <summary>
			/// Every field is assigned before loadFrom runs, because loadFrom and the methods it
			/// calls read them.
			/// </summary>
			public delivery(ref List<List<byte>> copyDelivery,int indexUART,int indexOfDelivery, DataTreeListView dataTreeListView1, CheckBox hexASCII_checkBox, System.Windows.Forms.ContextMenuStrip contextMenuStrip1, CheckBox checkBox1)
			{
				this.dataTreeListView1 = dataTreeListView1;
				this.hexASCII_checkBox = hexASCII_checkBox;
				this.contextMenuStrip1 = contextMenuStrip1;
				this.indexOfDelivery = indexOfDelivery;
				this.checkBox1 = checkBox1;
				this.indexUART = indexUART;
				this.copyDelivery = copyDelivery;
				loadFrom();
			}

			/// <summary>
			/// A description of 22 bytes or fewer has no frame map, so only the tree is built from
			/// the current map_list. If the map fails to load, a message is shown and the method
			/// returns before expanding and renumbering.
			/// </summary>
			public override void loadFrom()
			{
				//LOAD UART
				String [] speedsize = baudFormat(indexUART);
				baud = speedsize[0];
				format = speedsize[1];
				//LOAD DELIVERY
				if(copyDelivery[indexOfDelivery].Count > 22)
				{
					if(!loadDeliveryFromMap())
					{
						MessageBox.Show("Не удалось загрузить фреймы рассылки для редактирования!");
						return;
					}
				}
				else
				{
					createTree();
				}
				dataTreeListView1.ExpandAll();
				recount();
			}

			private bool loadDeliveryFromMap()
			{
				// The result is the highest end index among bytes 17–20, or -1 when all four are
				// 255; adding one turns it into a frame count, so zero means no frames.
				int countFrames = getMaxIndexFrames_And_fill_mapList(copyDelivery[indexOfDelivery]);
				// bad index for frame => wrongs addresses or it is empty
				countFrames+=1;
				if(countFrames == 0) return true;
				// loading map 
				List<int> indexes_addresses = getAddresses(copyDelivery[indexOfDelivery],countFrames);
				if(indexes_addresses == null) return false;

				// loading frames
				List<int> frameLengths = getLenghtsFrames(copyDelivery[indexOfDelivery],indexes_addresses,countFrames);
				// The frame lengths come from the gaps between consecutive start offsets.
				// getDescriptionsOfFrames appends the translated strings to frame_list before
				// createForm reads them.
				getDescriptionsOfFrames(copyDelivery[indexOfDelivery],indexes_addresses,frameLengths);
				createForm(copyDelivery[indexOfDelivery]);
				try
				{
					// This first call only catches an exception. Both calls re-read the same
					// bytes, and the second call's result decides the return value.
					setCicle();
				}
				catch
				{
					MessageBox.Show("Ошибка в описании цикла передачи");
					return false;
				}
				if(!setCicle())
				{
					MessageBox.Show("Ошибка в описании цикла передачи");
					return false;
				}
				else return true;
			}

			/// <summary>
			/// Checks that all three cycle indices fall in the Send section, i.e. from map_list[0]
			/// to map_list[0]+map_list[1]-1. Example: with map_list {2,3,1,1} the range is 2..4, so
			/// bytes 15, 14 and 16 holding 2, 3 and 4 pass. Any value outside the range sets all
			/// three to -1 and returns false.
			/// </summary>
			private bool setCicle()
			{
				send_list[0] = copyDelivery[indexOfDelivery][15];
				send_list[1] = copyDelivery[indexOfDelivery][14];
				send_list[2] = copyDelivery[indexOfDelivery][16];
				int minConnect = map_list[0];
				int maxDisconnect = map_list[0] + map_list[1] - 1;
				if(send_list[0] < minConnect || send_list[0] > maxDisconnect)
				{ 
					send_list[2] = send_list[1] = send_list[0] = -1;
					return false;
				}
				else if(send_list[1] < minConnect || send_list[1] > maxDisconnect)
				{
					send_list[2] = send_list[1] = send_list[0] = -1;
					return false;
				}
				else if(send_list[2] < minConnect || send_list[2] > maxDisconnect)
				{
					send_list[2] = send_list[1] = send_list[0] = -1;
					return false;
				}
				else
				{
					setCommentForCicle();
					return true;
				}
			}
			
			/// <summary>
			/// Bytes 17–20 hold the zero-based index of the last frame in each section, or 255 when
			/// the section is absent; each count is that index plus one minus the earlier counts.
			/// Example: bytes 1, 4, 5, 6 give map_list {2,3,1,1} and return 6. Starting the list
			/// with -1 keeps Max() valid when every byte is 255.
			/// </summary>
			private int getMaxIndexFrames_And_fill_mapList(List<byte> descrDelivery)
			{
				List<int> addressIndexes = new List<int>();
				addressIndexes.Add(-1);
				#region
				if(descrDelivery[17] != 255)
				{
					map_list[0] = descrDelivery[17] + 1;
					addressIndexes.Add(descrDelivery[17]);
				}
				else map_list[0] = 0;

				if(descrDelivery[18] != 255)
				{
					addressIndexes.Add(descrDelivery[18]);
					map_list[1] = descrDelivery[18] + 1 - map_list[0];
				}
				else map_list[1] = 0;

				if(descrDelivery[19] != 255)
				{
					addressIndexes.Add(descrDelivery[19]);
					map_list[2] = descrDelivery[19] + 1 - map_list[1] - map_list[0];
				}
				else map_list[2] = 0;

				if(descrDelivery[20] != 255)
				{
					addressIndexes.Add(descrDelivery[20]);
					map_list[3] = descrDelivery[20] + 1 - map_list[2] - map_list[1] - map_list[0];
				}
				else map_list[3] = 0;
				
				return addressIndexes.Max();
				#endregion
			}

			/// <summary>
			/// Frame i's start offset is the 4-byte value at 22+4i, read by BitConverter in the
			/// platform's byte order. A description too short for countFrames entries throws while
			/// indexing, and the method then returns null, which makes loading fail.
			/// </summary>
			private List<int> getAddresses(List<byte> descrDelivery, int countFrames)
			{
				List<int> addresses = new List<int>();
				try
				{
					int LENGHT_OF_MAP = 22;
					for(int i=0;i<countFrames;i++)
					{
						byte [] _lenghtByte = new byte[] {descrDelivery[LENGHT_OF_MAP +  4*i],descrDelivery[LENGHT_OF_MAP + 1 + 4*i],descrDelivery[LENGHT_OF_MAP + 2 + 4*i],descrDelivery[LENGHT_OF_MAP +  3 + 4*i]};
						addresses.Add(BitConverter.ToInt32(_lenghtByte,0));
					}
				}
				catch
				{
					return null;
				}
				return addresses;
			}

			/// <summary>
			/// The description's length is appended for a moment as an end marker, so the last
			/// frame runs to the end of the data. It is removed afterwards because addresses is the
			/// caller's list. Example: starts {50,60,75} in 90 bytes give lengths {10,15,15}.
			/// </summary>
			private List<int> getLenghtsFrames(List<byte> descrDelivery, List<int> addresses, int countFrames)
			{
				try
				{
					List<int> lengths_frames = new List<int>();
					addresses.Add(descrDelivery.Count);
					int value = addresses.Count - 1;
					for(int i=0;i<countFrames;i++)
					{
						lengths_frames.Add(addresses[i+1]-addresses[i]);
					}
					addresses.RemoveAt(value);
					return lengths_frames;
				}
				catch
				{
					return new List<int>();
				}
			}

			/// <summary>
			/// Copies the bytes from each frame's start up to start+length into its own list. The
			/// translated strings of all frames are then appended to frame_list in frame order,
			/// after anything it already holds.
			/// </summary>
			private void getDescriptionsOfFrames(List<byte> descrDelivery, List<int> addresses, List<int> lengths)
			{
				List<List<byte>> descriptions_frames = new List<List<byte>>();
				for(int i=0;i<addresses.Count;i++)
				{
					descriptions_frames.Add(new List<byte>());
					for(int j=addresses[i];j<(addresses[i]+lengths[i]);j++)
					{
						descriptions_frames[i].Add(descrDelivery[j]);
					}
				}

				List<List<string>> frames_string = translateFrames(descriptions_frames,nameObject.delivery);
				for(int i=0;i<frames_string.Count;i++)
					frame_list = frame_list.Concat<string>(frames_string[i]).ToList<string>();
			}

			private void createForm(List<byte> descrRoute)
			{
				// The tree is rebuilt first, so dataNode holds the sections sized by map_list
				// before readFromFrameList runs.
				createTree();
				readFromFrameList();
			}

			//
			//  STANDART
			//
			public override void cellEditStarting(object sender, CellEditEventArgs e)
			{
				int numRow = dataTreeListView1.SelectedIndex;
				int numCol = e.Column.Index;
				int num = getNumObject(numRow,numCol);

				// Section header rows and the name column are never editable, and neither is
				// column 11.
				if(e.ListViewItem.Text == "Connect" || e.ListViewItem.Text == "Send" || e.ListViewItem.Text == "Disconnect" || e.ListViewItem.Text == "Break" || e.Column.Index == 0) //Header1: name
				{
					e.Cancel = true;	// cell not editable
				}
				else if((e.Column.Index == 1 || e.Column.Index == 2) && !SOLLEVO._2RCS_Cfg.data.ExpertMode)			//  Только в режиме эксперта (Формат и скорость UART)
				{
					e.Cancel = true;	// cell not editable
				}
				else if(e.Column.Index == 11)
				{
					e.Cancel = true;
				}
				else
				{				
					// Each editable column gets a key filter on its text box: digits for 3, 5, 6
					// and 8, two hex digits for 7, and hex for 9 and 10 only when checkBox1 is
					// checked.
					if(e.Column.Index == 3 || e.Column.Index == 5 || e.Column.Index == 6 || e.Column.Index == 8)
					{
						TextBox tb = (TextBox)e.Control;
						tb.KeyPress += new KeyPressEventHandler(tb_numbersOnly_KeyPress);
					}
					if(e.Column.Index == 7)
					{
						TextBox tb = (TextBox)e.Control;
						tb.KeyPress += new KeyPressEventHandler(tb_Only2hexbyte_KeyPress);
					}
					if ((e.Column.Index == 9 || e.Column.Index == 10) && checkBox1.Checked)
					{
						TextBox tb = (TextBox)e.Control;
						tb.KeyPress += new KeyPressEventHandler(tb_hexOnly_KeyPress);
					}

					// Настройка свойств дочернего элемента:
					ComboBox cb = new ComboBox();
					cb.Bounds = e.CellBounds; // Выделяем под него ту же область, что занимает подэлемент списка
					cb.Font = ((ObjectListView)sender).Font;

					cb.DropDownStyle = ComboBoxStyle.DropDownList;

					// Радактирование формата, скорости и интервала
					if (e.Column == ((ObjectListView)this.dataTreeListView1).Columns[1]) // формат
					{
						cb.Items.AddRange(new object[] {"8N1","8O1","8E1","8S1","8M1","7O1","7E1","8N2","8O2","8E2","8S2","8M2","7O2","7E2"});
						cb.SelectedIndex = getNumberOfFormat(frame_list[num]);
						e.Control = cb;
						cbx = cb;
					}
					else if (e.Column == ((ObjectListView)this.dataTreeListView1).Columns[2]) // скорость
					{
						cb.Items.AddRange(new object[] {"300","600", "1200","2400", "4800", "9600", "19200", "28800", "38400", "57600", "115200", "230400", "460800","921600","1843200","3686400"});
						cb.SelectedIndex = getNumberOfBaud(frame_list[num]);
						e.Control = cb;
						cbx = cb;
					}
					else if (e.Column == ((ObjectListView)this.dataTreeListView1).Columns[4]) // Интервал
					{
						cb.Items.AddRange(new object[] {"0", "10","50", "100"});
						cb.SelectedIndex = getNumberOfInterval(frame_list[num]);
						e.Control = cb;
						cbx = cb;
					}
				}
			}

			/// <summary>
			/// Turns the edited text into the value stored for that column. Columns 3 and 5 go
			/// through getTimePause, 6 through getRep and 8 through getBreak. Input that is not a
			/// number falls back to "100", "1" and "1". Column 7 keeps the text only if it converts
			/// to exactly one byte, otherwise "FF". Hex-mode columns 9 and 10 become empty when
			/// conversion yields null. Any other column keeps the text as typed.
			/// </summary>
			public override void CellEditFinishing(object sender, CellEditEventArgs e)
			{
				if(e.Cancel) return;
				int numRow = dataTreeListView1.SelectedIndex;
				int numCol = e.Column.Index;
				String val = "";
				if(e.Control == cbx)			// Если вызвано нажатие на кнопку listBox (Свойства формата или скорости)
				{
					val = cbx.SelectedItem.ToString();
				}
				else
				{
					if(numCol == 3 || numCol == 5)
					{
						try
						{
							int temp = Convert.ToInt32(e.NewValue);
							val = getTimePause(temp).ToString();
						}
						catch
						{
							val = "100";
						}
					}
					else if(numCol == 6)
					{
						try
						{
							int temp = Convert.ToInt32(e.NewValue);
							val = getRep(temp).ToString();
						}
						catch
						{
							val = "1";
						}
					}
					else if(numCol == 8)
					{
						try
						{
							int temp = Convert.ToInt32(e.NewValue);
							val = getBreak(temp).ToString();
						}
						catch
						{
							val = "1";
						}
					}
					else if(numCol == 7)
					{
						try
						{
							byte[] _temp = SOLLEVO._2RCS_Cfg.helper.transliteStringToHEX(e.NewValue.ToString());
							if(_temp==null) val = "FF";
							else if(_temp.Length==1)
							{
								int temp = _temp[0];
								if(temp < 0 || temp > 255) val = "FF";
								else val = e.NewValue.ToString();
							}
							else val = "FF";
						}
						catch
						{
							val = "FF";
						}
					}
					else if ((numCol == 9 || numCol == 10) && checkBox1.Checked)
					{
						try
						{
							byte[] _temp = SOLLEVO._2RCS_Cfg.helper.transliteStringToHEX(e.NewValue.ToString());
							if(_temp==null) val = "";
							else val = e.NewValue.ToString();
						}
						catch
						{
							val = "FF";
						}
					}
					else val = e.NewValue.ToString();
				}

				// Writes the value into frame_list and refreshes the view; recount then renumbers
				// the rows.
				changeValue(numRow,numCol,val);
				recount();
			}

			/// <summary>
			/// Any exception during the index lookup or the refresh is shown in a message box
			/// instead of being thrown to the list view.
			/// </summary>
			private void changeValue(int numRow, int numCol, String valueNew)
			{
				try
				{
					int num = getNumObject(numRow,numCol);
					frame_list[num] = valueNew;
					readFromFrameList();
				}
				catch
				{
					MessageBox.Show("Ошибка компонента");
				}
			}

			/// <summary>
			/// Maps a visible row and column to a position in frame_list, 11 strings per frame with
			/// columns 1..11 at offsets 0..10, minus the header rows above. Example with map_list
			/// {2,3,1,1}: the bounds are 3, 7 and 9, so row 4 column 1 gives 11*(4-2)+0=22, the
			/// first field of frame index 2. This relies on all sections being expanded, as
			/// SelectedIndex counts visible rows.
			/// </summary>
			private int getNumObject(int numRow, int numCol)
			{
				int num = 0;
				int row_of_end_first_section = 1 + dataNode[0].Children.Count;
				int row_of_end_second_section = 1 + row_of_end_first_section + dataNode[1].Children.Count;
				int row_of_end_third_section = 1 + row_of_end_second_section + dataNode[2].Children.Count;
				#region
				if(numRow < row_of_end_first_section)
				{
					num = 11*(numRow - 1) + (numCol - 1);
				}
				else if((numRow >= row_of_end_first_section) && (numRow < row_of_end_second_section))
				{
					num = 11*(numRow - 2) + (numCol - 1);
				}
				else if((numRow >= row_of_end_second_section) && (numRow <= row_of_end_third_section))
				{
					num = 11*(numRow - 3) + (numCol - 1);
				}
				else
				{
					num = 11*(numRow - 4) + (numCol - 1);
				}
				#endregion
				return num;
			}

			/// <summary>
			/// In each frame, offsets 8 and 9 (the Передача and Прием columns) are converted in
			/// place; empty strings are left as they are. Passing reWrite false leaves frame_list
			/// changed without refreshing the view.
			/// </summary>
			public override void hexAscii(bool hex, bool reWrite = true) // convert all to hex or ascii
			{
				int section = 8;
				int receive = 9;
				for(int i=0;i<(frame_list.Count/11);i++)
				{
					if(hex)
					{
						if(frame_list[section] != "")  frame_list[section] = SOLLEVO._2RCS_Cfg.helper.ASCII_Hex.ASCIItohex(frame_list[section]);
						if(frame_list[receive] != "")  frame_list[receive] = SOLLEVO._2RCS_Cfg.helper.ASCII_Hex.ASCIItohex(frame_list[receive]);
						section+=11;
						receive+=11;
					}
					else
					{
						if(frame_list[section] != "")  frame_list[section] = SOLLEVO._2RCS_Cfg.helper.ASCII_Hex.hexToASCII(frame_list[section]);
						if(frame_list[receive] != "")  frame_list[receive] = SOLLEVO._2RCS_Cfg.helper.ASCII_Hex.hexToASCII(frame_list[receive]);
						section+=11;
						receive+=11;
					}
				}
				if(reWrite) readFromFrameList();
			}

			/// <summary>
			/// Clears the view and builds the four headers, each child getting a number plus eleven
			/// empty cell strings. The numbers run on across sections, so with map_list {2,3,1,1}
			/// the children are 1–2, 3–5, 6 and 7.
			/// </summary>
			private void createTree()
			{
				dataTreeListView1.Clear();
				int count = 0;
				Node section1 = new Node("Connect", "", "", "", "", "", "", "", "", "", "", "");
				for (int i = 0; i < map_list[0]; ++i)
				{
					section1.Children.Add(new Node((++count).ToString(), "", "", "", "", "", "", "", "", "", "", ""));
				}
				Node section2 = new Node("Send", "", "", "", "", "", "", "", "", "", "", "");
				for (int i = 0; i < map_list[1]; ++i)
				{
					section2.Children.Add(new Node((++count).ToString(), "", "", "", "", "", "", "", "", "", "", ""));
				}
				Node section3 = new Node("Disconnect", "", "", "", "", "", "", "", "", "", "", "");
				for (int i = 0; i < map_list[2]; ++i)
				{
					section3.Children.Add(new Node((++count).ToString(), "", "", "", "", "", "", "", "", "", "", ""));
				}
				Node section4 = new Node("Break", "", "", "", "", "", "", "", "", "", "", "");
				for (int i = 0; i < map_list[3]; ++i)
				{
					section4.Children.Add(new Node((++count).ToString(), "", "", "", "", "", "", "", "", "", "", ""));
				}

				dataNode = new List<Node> {
				section1,
				section2,
				section3,
				section4
			};

				dataTreeListView1.Roots = dataNode;
				FillTree(dataTreeListView1, dataNode);
				dataTreeListView1.ExpandAll();
			}

			/// <summary>
			/// The order in which the columns are added sets the column indices 0–11 that the edit
			/// handlers and getNumObject depend on.
			/// </summary>
			public void FillTree(DataTreeListView dataTreeListView1, List<Node> dataNode)
			{
				dataTreeListView1.CanExpandGetter = (x => (x as Node).Children.Count > 0);
				dataTreeListView1.ChildrenGetter = (x => (x as Node).Children);


				OLVColumn column1 = new OLVColumn("", "");
				column1.AspectGetter = (x => (x as Node).Name);
				column1.Width = 100;
				OLVColumn column2 = new OLVColumn("Формат", "Column1");
				column2.AspectGetter = (x => (x as Node).Column1);
				column2.Width = 60;
				OLVColumn column3 = new OLVColumn("Скорость", "Column2");
				column3.AspectGetter = (x => (x as Node).Column2);
				OLVColumn column4 = new OLVColumn("Таймаут", "Column3");
				column4.AspectGetter = (x => (x as Node).Column3);
				OLVColumn column5 = new OLVColumn("Интервал", "Column4");
				column5.AspectGetter = (x => (x as Node).Column4);
				OLVColumn column6 = new OLVColumn("Пауза", "Column5");
				column6.AspectGetter = (x => (x as Node).Column5);
				OLVColumn column7 = new OLVColumn("Кол-во попыток", "Column6");
				column7.AspectGetter = (x => (x as Node).Column6);
				OLVColumn column8 = new OLVColumn("Огранич.", "Column7");
				column8.AspectGetter = (x => (x as Node).Column7);
				OLVColumn column9 = new OLVColumn("Break", "Column8");
				column9.AspectGetter = (x => (x as Node).Column8);
				OLVColumn column10 = new OLVColumn("Передача", "Column9");
				column10.AspectGetter = (x => (x as Node).Column9);
				column10.Width = 150;
				OLVColumn column11 = new OLVColumn("Прием", "Column10");
				column11.AspectGetter = (x => (x as Node).Column10);
				column11.Width = 150;
				OLVColumn column12 = new OLVColumn("Комментарий (для секции Send)", "Column11");
				column12.AspectGetter = (x => (x as Node).Column11);
				column12.Width = 250;

				dataTreeListView1.Columns.Add(column1);
				dataTreeListView1.Columns.Add(column2);
				dataTreeListView1.Columns.Add(column3);
				dataTreeListView1.Columns.Add(column4);
				dataTreeListView1.Columns.Add(column5);
				dataTreeListView1.Columns.Add(column6);
				dataTreeListView1.Columns.Add(column7);
				dataTreeListView1.Columns.Add(column8);
				dataTreeListView1.Columns.Add(column9);
				dataTreeListView1.Columns.Add(column10);
				dataTreeListView1.Columns.Add(column11);
				dataTreeListView1.Columns.Add(column12);

				dataTreeListView1.Roots = dataNode;
			}

			/// <summary>
			/// Renames each child row 1..N in tree order across all sections, so numbers stay
			/// consecutive after changes. It does nothing while frame_list is empty. BeginUpdate
			/// and EndUpdate hold back redrawing while Roots is reassigned.
			/// </summary>
			private void recount()
			{
				if (frame_list.Count == 0) return;
				dataTreeListView1.BeginUpdate();
				int count = 1;
				int countColumn = dataTreeListView1.Columns.Count;
				int nodeCount = dataNode.Count;
				for (int i = 0; i < nodeCount; ++i)
				{
					int numberOfRows = dataNode[i].Children.Count;
					for (int j = 0; j < numberOfRows; j++)
					{
						// dataNode[индекс_секции].Children[индекс_в_секции]
						dataNode[i].Children[j].Name = (count).ToString();
						count++;
					}
				}

				dataTreeListView1.Roots = dataNode;
				dataTreeListView1.EndUpdate();
			}

			//	МЕНЮ
			public override void dataTreeListView1_CellRightClick(object sender, CellRightClickEventArgs e, EditRoutesForm form)
			{
				// Item 1 is always hidden. With no row under the cursor, items 0 and 2 are
				// disabled; on a header row, item 2 is disabled and items 3–6 are hidden.
				contextMenuStrip1.Items[1].Visible = false;
				if (e.Model == null)
				{
					contextMenuStrip1.Items[0].Enabled = false;
					contextMenuStrip1.Items[2].Enabled = false;
				}
				else
				{
					Node someNode = (Node)e.Model;
					contextMenuStrip1.Items[0].Enabled = true;

					if(someNode.Name == "Connect" || someNode.Name == "Send" || someNode.Name == "Disconnect" ||
						someNode.Name == "Break")
					{
						contextMenuStrip1.Items[2].Enabled = false;
						contextMenuStrip1.Items[3].Visible = false;
						contextMenuStrip1.Items[4].Visible = false;
						contextMenuStrip1.Items[5].Visible = false;
						contextMenuStrip1.Items[6].Visible = false;
					}
					else
					{
						contextMenuStrip1.Items[2].Enabled = true;

						int numRow = dataTreeListView1.SelectedIndex;
						// Items 3..6 appear only on Send frames; items 5 and 6 also need a
						// valid cycle in send_list.
						int sectionNumber = getSection(numRow); // 0 or 1 or 2 or 3
						// 0 = Connect | 1 = Send | 2 = Disconnect | 3 = Break
						if(sectionNumber == 1)
						{
							if(send_list[0] == -1 && send_list[1] == -1 && send_list[2] == -1)
							{
								contextMenuStrip1.Items[3].Visible = true;
								contextMenuStrip1.Items[4].Visible = true;
							}
							else
							{
								contextMenuStrip1.Items[3].Visible = true;
								contextMenuStrip1.Items[4].Visible = true;
								// Adding 2 turns a frame index into a row for the Send section,
								// since the Connect and Send headers come before it. Example: with
								// two Connect frames, frame index 2 is row 4. Item 5 shows only
								// for rows from send_list[0] to send_list[2].
								if(numRow >= (send_list[0]+2) && numRow <= (send_list[2]+2)) contextMenuStrip1.Items[5].Visible = true;
								else contextMenuStrip1.Items[5].Visible = false;
								contextMenuStrip1.Items[6].Visible = true; 
							}
						}
						else
						{
							contextMenuStrip1.Items[3].Visible = false;
							contextMenuStrip1.Items[4].Visible = false;
							contextMenuStrip1.Items[5].Visible = false;
							contextMenuStrip1.Items[5].Visible = false;
							contextMenuStrip1.Items[6].Visible = false;
						}
					}
				}
			}
		}
	}
}
