/*
 * Shows which logical devices (drivers) are installed on each physical device of the connected
 * unit. getDrivers runs a readWriteMemory dialog that fills data.resultReadPort, splits the reply
 * into 3-byte entries, groups the driver codes by physical device and passes them to readXML.
 * readXML names the devices and drivers from the Devices and LDevices collections and fills the
 * DataSet shown by gridControl1. setPhisical and setLogical then flatten the same tree into
 * phisicalDevises and logicalDevices, which dataGridView1's CellPainting handler uses to draw one
 * merged first-column cell per physical device. The refresh button reruns the whole read.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using SOLLEVO._2RCS_DB;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.OleDb;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class driversForm : Form
    {
        List<string> namesPhisicalDevices = new List<string>();
        List<List<string>> namesDrivers = new List<List<string>>();
        public DBMClass dbc;
        /// <summary>
        /// Set by each search in readXML and reset before the next one, so it is meaningful only
        /// within a single search.
        /// </summary>
        bool foundDevice = false;

        /// <summary>
        /// One entry per physical device: [0] is the first grid row of its drivers, [1] is the
        /// number of drivers and [2] is the device name. All three are strings and are parsed back
        /// while painting.
        /// </summary>
        List<string[]> phisicalDevises = new List<string[]>();
        /// <summary>
        /// Driver names in grid-row order, one per dataGridView1 row.
        /// </summary>
        List<string> logicalDevices = new List<string>();

        public driversForm(DBMClass _dbc)
        {
            InitializeComponent();

            dbc = _dbc;
            
            getDrivers();

            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Returns false when the read reports a nonzero data.codeError, after the lists and
        /// dataGridView1 have been emptied. The DataSet rows are cleared only later, in readXML, so
        /// on error they keep the previous read.
        /// </summary>
        private bool getDrivers()
        {
            phisicalDevises.Clear();
            logicalDevices.Clear();
            dataGridView1.Rows.Clear();

            readWriteMemory rwm = new readWriteMemory(activity.getDrivers, "Чтение установленных драйверов", null);
            rwm.ShowDialog();
            if (data.codeError != 0)
                return false;

            List<List<byte>> lstUsingDevices = new List<List<byte>>();

            // Each entry is 3 bytes: a 16-bit physical device index in bytes 0-1 and a driver code
            // in byte 2. A trailing 1 or 2 bytes are dropped by the integer division.
            int indexByte = 0;
            for (int i = 0; i < data.resultReadPort.Length / 3; i++)
            {
                List<byte> _bt = new List<byte>();
                _bt.Add(data.resultReadPort[indexByte]);
                _bt.Add(data.resultReadPort[indexByte + 1]);
                _bt.Add(data.resultReadPort[indexByte + 2]);
                indexByte += 3;

                lstUsingDevices.Add(_bt);
            }

            List<int> lstPhisicalDevices = new List<int>();
            foreach (var lst in lstUsingDevices)
                lstPhisicalDevices.Add(BitConverter.ToInt16(new byte[2] { lst[0], lst[1] }, 0));
            IEnumerable<int> lstPhisicalDevicesDistinct = lstPhisicalDevices.Distinct();
            List<int> _phisicalDevices = lstPhisicalDevicesDistinct.ToList();

            // indexesDrivers[k] holds the driver codes found for _phisicalDevices[k], so the two
            // lists must stay aligned by position; duplicate codes are kept.
            List<List<int>> indexesDrivers = new List<List<int>>();
            foreach (var indexDevice in _phisicalDevices)
            {
                List<int> indexesLogicalDevices = new List<int>();
                for (int i = 0; i < lstUsingDevices.Count; i++)
                {
                    int _indexFisicalDevice = BitConverter.ToInt16(new byte[2] { lstUsingDevices[i][0], lstUsingDevices[i][1] }, 0);
                    if (indexDevice == _indexFisicalDevice)
                        indexesLogicalDevices.Add(lstUsingDevices[i][2]);
                }
                indexesDrivers.Add(indexesLogicalDevices);
            }

            List<List<string>> deviceTree = readXML(_phisicalDevices, indexesDrivers);
            setPhisical(deviceTree);
            setLogical(deviceTree);

            // The sum of drivers over all devices, which equals logicalDevices.Count.
            int countDevices = 0;
            foreach (var item in deviceTree)
                countDevices += item.Count - 1;

            for (int i = 0; i < countDevices; i++)
            {
                dataGridView1.Rows.Add("", logicalDevices[i]);
            }

            return true;
        }

        private void setPhisical(List<List<string>> description)
        {
            // Example: devices with 2 and 3 drivers get first rows 0 and 2, so the second group
            // spans rows 2 to 4.
            int indexFistLogicalDevice = 0;
            for (int i = 0; i < description.Count; i++)
            {
                phisicalDevises.Add(new string[3]);
                phisicalDevises[i][0] = indexFistLogicalDevice.ToString();
                phisicalDevises[i][1] = (description[i].Count - 1).ToString();
                indexFistLogicalDevice += description[i].Count - 1;
                phisicalDevises[i][2] = description[i][0];
            }
        }

        private void setLogical(List<List<string>> description)
        {
            for (int i = 0; i < description.Count; i++)
                for (int j = 1; j < description[i].Count; j++)
                    logicalDevices.Add(description[i][j]);
        }

        /// <summary>
        /// Returns one list per physical device, in the same order as _phisicalDevises: the device
        /// name first, then one name for each driver code.
        /// </summary>
        private List<List<string>> readXML(List<int> _phisicalDevises, List<List<int>> drivers)
        {
            string unknownDevice = "Неизвестное устройство";
            string unknownDriver = "Неизвестный драйвер";

            XPCollection collection = dbc.Get_Collection(typeof(Devices));

            List<List<string>> deviceTree = new List<List<string>>();
            foreach (var item in _phisicalDevises)
            {
                // Index -1 is the registrar itself. It is not looked up in Devices, and each of
                // its codes gets the fixed registrar driver name.
                if (item == -1)//регистратор
                {
                    List<string> devices = new List<string>() { "Регистратор RCX" };
                    deviceTree.Add(devices);
                    continue;
                }

                foundDevice = false;
                foreach (Devices device in collection)
                {
                    // The cast wraps negative indexes; for example, -2 becomes 65534.
                    if (device.Id == (ushort)item)
                    {
                        List<string> devices = new List<string>() { device.Name };
                        deviceTree.Add(devices);
                        foundDevice = true;
                        break;
                    }
                }

                if (!foundDevice)
                {
                    List<string> devices = new List<string>() { unknownDevice };
                    deviceTree.Add(devices);
                }

            }

            XPCollection collectionLD = dbc.Get_Collection(typeof(LDevices));

            for (int i = 0; i < _phisicalDevises.Count; i++)
            {
                List<int> lstCurrentDrivers = drivers[i];
                int _curPhisDevice = _phisicalDevises[i];

                if (_curPhisDevice == -1)//регистратор
                {
                    for (int j = 0; j < lstCurrentDrivers.Count; j++)
                    {
                        deviceTree[i].Add("Драйвер регистратора RCX");
                    }
                    continue;
                }

                foundDevice = false;
                // Each matching LDevices entry consumes at most one code from lstCurrentDrivers,
                // so names come out in collection order. A code repeated on a device is named only
                // as many times as the collection has entries with that code. RemoveAt also
                // empties the caller's indexesDrivers list.
                foreach (LDevices driver in collectionLD)
                {
                    if (driver.Id_Dev.Id != (ushort)_curPhisDevice)
                        continue;
                    for (int j = 0; j < lstCurrentDrivers.Count; j++)
                    {
                        if (driver.Cod == lstCurrentDrivers[j])
                        {
                            lstCurrentDrivers.RemoveAt(j);
                            deviceTree[i].Add(driver.Name);
                            break;
                        }
                    }
                    if (lstCurrentDrivers.Count == 0)
                        break;
                }

                if (lstCurrentDrivers.Count == 0)
                    continue;

                // Codes left without an LDevices entry for this device become unknownDriver.
                for (int j = 0; j < lstCurrentDrivers.Count; j++)
                    deviceTree[i].Add(unknownDriver);
            }

            ds.Tables[0].Rows.Clear();
            for (int i = 0; i < deviceTree.Count; i++)
            {
                List<string> curDriver = deviceTree[i];
                for (int j = 1; j < curDriver.Count; j++)
                {
                    DataRow dataRow = ds.Tables[0].NewRow();

                    // The numeric prefixes keep rows of different devices with the same name apart
                    // when gridView1 merges equal FD cells. For example, a second device "X" with
                    // drivers A and B gives "2.X"/"1.A" and "2.X"/"2.B", both with idf 1.
                    dataRow[0] = (i + 1).ToString() + "." + curDriver[0];
                    dataRow[1] = j.ToString() + "." + curDriver[j];
                    dataRow[2] = i;
                    ds.Tables[0].Rows.Add(dataRow);
                    ds.Tables[0].AcceptChanges();
                }
            }
            return deviceTree;
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only column 0 is merged. Every device is checked, but each mergeSells call acts only
            // on rows inside its own group.
            if (e.ColumnIndex == 0)//первый столбец
            {
                for (int i = 0; i < phisicalDevises.Count; i++)
                    mergeSells(Int32.Parse(phisicalDevises[i][0]), Int32.Parse(phisicalDevises[i][1]), phisicalDevises[i][2], e);
            }
        }

        /// <summary>
        /// Paints column 0 of one device's group of count rows, starting at _rowIndex1, as a single
        /// cell. The first row draws the background and centred text over count row heights. Rows
        /// in between suppress their own painting so they don't overdraw it. The last row draws the
        /// group's bottom and right grid lines. With count 1, the first-row and last-row branches
        /// both run for the same row.
        /// </summary>
        private void mergeSells(int _rowIndex1, int count, string text, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > _rowIndex1 && e.RowIndex < _rowIndex1 + count - 1)
            {
                e.Handled = true;
                return;
            }

            if (e.RowIndex == _rowIndex1)
            {
                e.PaintBackground(e.ClipBounds, true);
                int x = e.CellBounds.Location.X;
                int y = e.CellBounds.Location.Y;
                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height * count;
                Rectangle rect = new Rectangle(x, y, w, h);                

                using (SolidBrush cellBackground = new SolidBrush(e.CellStyle.BackColor))
                using (SolidBrush cellForegroung = new SolidBrush(e.CellStyle.ForeColor))
                {
                    e.Graphics.FillRectangle(cellBackground, rect);

                    var stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    e.Graphics.DrawString(text, e.CellStyle.Font, cellForegroung, rect, stringFormat);
                }

                e.Handled = true;
            }



            if (e.RowIndex == _rowIndex1 + count - 1)
            {
                using (Pen gridLinePen = new Pen(dataGridView1.GridColor))
                {
                    // Holds the group's top edge: the last row's top minus (count - 1) row
                    // heights. For example, 66 - 22 * 2 = 22 for three rows of height 22.
                    int cellBottom = e.CellBounds.Top - (e.CellBounds.Bottom - e.CellBounds.Top) * (count - 1);
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, cellBottom, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                }
                e.Handled = true;
            }
        }

        private void read_button_Click(object sender, EventArgs e)
        {
            // getDrivers clears its lists and grid first, so a reread replaces the rows rather
            // than appending to them.
            getDrivers();            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
