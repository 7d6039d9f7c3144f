using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Deliveries of a registrar: each one sends records of one database through that database's
    /// channel. A delivery record holds the database index in bytes 0-1, the stored and sent
    /// record counts in bytes 8-9 and 10-11, and its frames from byte 14 on, which the route
    /// editor (EditRoutesForm in delivery mode) edits. Saving writes them to the project database
    /// and to the map that is compiled.
    /// </summary>
    public partial class DeliveryForm : Form
    {
        private DBMClass dbc;
        private int regId;
        private DeliveryDB deliveryDB = new DeliveryDB();
        private List<DB> bases = new List<DB>();
        private List<List<byte>> records = new List<List<byte>>();
        private List<int> dbIds = new List<int>();
        private List<byte> loaded = new List<byte>();
        private bool filling;

        public DeliveryForm(DBMClass dbc, int regId)
        {
            InitializeComponent();
            this.dbc = dbc;
            this.regId = regId;
            var list = deliveryDB.GetBasesList(dbc, 0, regId);
            // Sorted by Idx, so a new delivery defaults to the base with the lowest index.
            if (list != null) bases = list.OrderBy(b => b.Idx).ToList();
            cb_DB.DisplayMember = "BName";
            foreach (DB b in bases) cb_DB.Items.Add(b);
            var deliveries = deliveryDB.GetDelivery(dbc, regId);
            if (deliveries != null)
                foreach (DeliveryDescription d in deliveries)
                {
                    // Records shorter than 22 bytes are replaced by a blank one, because SetItem
                    // and the editors read bytes 0-21 unchecked.
                    records.Add(d.ByteDescription.Count >= 22 ? d.ByteDescription : NewRecord());
                    dbIds.Add(d.IndexDB);
                }
            // Flat snapshot of every record as loaded; CheckAndSet compares it with the current
            // bytes, and it is only replaced after a successful save.
            loaded = records.SelectMany(r => r).ToList();
            FillList();
            ChangeExpert();
        }

        private static List<byte> NewRecord()
        {
            // Bytes 17-20 hold the last frame of each stage; 0xFF marks an empty stage.
            List<byte> r = new List<byte>(new byte[22]);
            for (int i = 17; i <= 20; i++) r[i] = 0xFF;
            return r;
        }

        private DB BaseOf(int i)
        {
            // Null when the delivery's database is not among the registrar's bases; the row then
            // shows an empty name.
            return bases.FirstOrDefault(b => b.Id == dbIds[i]);
        }

        private void FillList()
        {
            // The selection is kept by position; after a delete that leaves it past the end,
            // nothing is selected.
            int sel = lv.SelectedIndices.Count > 0 ? lv.SelectedIndices[0] : 0;
            lv.Items.Clear();
            for (int i = 0; i < records.Count; i++)
            {
                lv.Items.Add((i + 1).ToString()).SubItems.AddRange(new string[] { "", "", "", "" });
                SetItem(i);
            }
            if (sel < lv.Items.Count) lv.Items[sel].Selected = true;
            // Called directly so the edit group is disabled when no row ends up selected.
            lv_SelectedIndexChanged(null, null);
        }

        private void SetItem(int i)
        {
            DB b = BaseOf(i);
            ListViewItem it = lv.Items[i];
            it.SubItems[1].Text = b == null ? "" : b.BName;
            it.SubItems[2].Text = BitConverter.ToUInt16(records[i].ToArray(), 8).ToString();
            it.SubItems[3].Text = BitConverter.ToUInt16(records[i].ToArray(), 10).ToString();
            it.SubItems[4].Text = BitConverter.ToString(records[i].ToArray(), 0, 22);
        }

        /// <summary>
        /// Expert mode shows the raw 22-byte header of each delivery.
        /// </summary>
        public void ChangeExpert()
        {
            columnHeader5.Width = data.ExpertMode ? 420 : 0;
            Text = data.ExpertMode ? "Рассылки (режим эксперта)" : "Рассылки";
        }

        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool has = lv.SelectedIndices.Count > 0;
            g_Edit.Enabled = b_Del.Enabled = b_Frames.Enabled = has;
            if (!has) return;
            int i = lv.SelectedIndices[0];
            // Setting the controls raises Edit_Changed; without this flag the record would be
            // rewritten from half-updated controls.
            filling = true;
            cb_DB.SelectedItem = BaseOf(i);
            n_Storage.Value = BitConverter.ToUInt16(records[i].ToArray(), 8);
            n_Count.Value = BitConverter.ToUInt16(records[i].ToArray(), 10);
            filling = false;
        }

        private void Edit_Changed(object sender, EventArgs e)
        {
            if (filling || lv.SelectedIndices.Count == 0) return;
            int i = lv.SelectedIndices[0];
            DB b = cb_DB.SelectedItem as DB;
            if (b != null)
            {
                dbIds[i] = b.Id;
                byte[] idx = BitConverter.GetBytes((short)b.Idx);
                records[i][0] = idx[0]; records[i][1] = idx[1];
            }
            // Both spinners stop at 65535, so the ushort cast never truncates.
            byte[] st = BitConverter.GetBytes((ushort)n_Storage.Value), cn = BitConverter.GetBytes((ushort)n_Count.Value);
            records[i][8] = st[0]; records[i][9] = st[1];
            records[i][10] = cn[0]; records[i][11] = cn[1];
            SetItem(i);
        }

        private void b_Add_Click(object sender, EventArgs e)
        {
            if (bases.Count == 0)
            {
                MessageBox.Show("У регистратора нет баз данных для рассылки.", Text);
                return;
            }
            records.Add(NewRecord());
            dbIds.Add(bases[0].Id);
            // With the selection cleared, FillList selects row 0. Selecting the new last row then
            // fills the editors with bases[0] and zero counts. Edit_Changed writes that base's
            // index into bytes 0-1.
            lv.SelectedIndices.Clear();
            FillList();
            lv.Items[records.Count - 1].Selected = true;
            Edit_Changed(null, null);
        }

        private void b_Del_Click(object sender, EventArgs e)
        {
            int i = lv.SelectedIndices[0];
            records.RemoveAt(i);
            dbIds.RemoveAt(i);
            FillList();
        }

        private void b_Frames_Click(object sender, EventArgs e)
        {
            int i = lv.SelectedIndices[0];
            DB b = BaseOf(i);
            // The frames go out through the channel of the delivery's database (NChanal is 1-based).
            int uart = b == null ? 0 : b.NChanal - 1;
            // The editor gets the whole list by reference and edits record i in place, so the list
            // is rebuilt afterwards.
            EditRoutesNameSpace.EditRoutesForm f = new EditRoutesNameSpace.EditRoutesForm(uart, i, ref records);
            f.ShowDialog();
            FillList();
        }

        private void b_Save_Click(object sender, EventArgs e)
        {
            List<DeliveryDescription> list = new List<DeliveryDescription>();
            for (int i = 0; i < records.Count; i++)
                list.Add(new DeliveryDescription() { ByteDescription = records[i], IndexDB = dbIds[i] });
            List<byte> now = records.SelectMany(r => r).ToList();
            // The map check runs only if the database save succeeded.
            if (!deliveryDB.SaveDelivery(dbc, regId, list) || !new SetActualMap().CheckAndSet(dbc, regId, now, loaded))
            {
                MessageBox.Show("Ошибка сохранения данных в БД проекта.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            loaded = now;
            Map map = Map.GetInstance();
            map.delivery_List.Clear();
            // Each record is copied, so later edits in this form do not change the map until the
            // next save.
            foreach (List<byte> r in records) map.delivery_List.Add(new List<byte>(r));
            MessageBox.Show("Рассылки сохранены.", Text);
        }
    }
}
