/*
 * Edits three lookup tables of the main form's shared dataset, each on its own tab. Add buttons
 * append a row with the next id and a default name, then accept the change. Delete buttons map the
 * grid's focused row to a data-source index and mark that row deleted only after the user answers
 * Yes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_DevDesc
{
    public partial class F_sprav : Form
    {
        F_DescDrv mf;

        public F_sprav(F_DescDrv _mf)
        {
            InitializeComponent();

            mf = _mf;

            // Reassigning the field does not retarget the binding sources, which still point at
            // the designer's dataset until F_sprav_Load rebinds them.
            dS_Devices1 = _mf.DS_DescDRV;
        }

        private void b_VDPlus_Click(object sender, EventArgs e)
        {
            Add_Click("Vid_dev");
        }

        private void F_sprav_Load(object sender, EventArgs e)
        {
            viddevBindingSource.DataSource = mf.DS_DescDRV;
            attrTypeBindingSource.DataSource = mf.DS_DescDRV;
            viddevConfBindingSource.DataSource = mf.DS_DescDRV;
        }

        private void b_VDMinus_Click(object sender, EventArgs e)
        {
            int curInd = v_VD.GetDataSourceRowIndex(v_VD.FocusedRowHandle);

            Del_Click("Vid_dev", curInd);
        }

        private void b_ATPlus_Click(object sender, EventArgs e)
        {
            Add_Click("AttrType");
        }

        private void b_ATMinus_Click(object sender, EventArgs e)
        {

            int curInd = v_AT.GetDataSourceRowIndex(v_AT.FocusedRowHandle);

            Del_Click("AttrType", curInd);
        }

        private void b_VidConf_Add_Click(object sender, EventArgs e)
        {
            Add_Click("Vid_dev_Conf");
        }

        private void Add_Click(string TableName)
        {
            DataRow newRow = mf.DS_DescDRV.Tables[TableName].NewRow();

            // The new id is the current maximum plus one, e.g. ids 1, 2, 5 give 6.
            newRow["id"] = Convert.ToInt16(mf.DS_DescDRV.Tables[TableName].AsEnumerable().Max(row => row["Id"])) + 1;
            newRow["Name"] = "Новый вид";
            mf.DS_DescDRV.Tables[TableName].Rows.Add(newRow);

            // Accepting here leaves the new row Unchanged rather than Added.
            mf.DS_DescDRV.Tables[TableName].AcceptChanges();
        }

        private void b_VidConf_Del_Click(object sender, EventArgs e)
        {
            int curInd = v_VDConf.GetDataSourceRowIndex(v_VDConf.FocusedRowHandle);

            Del_Click("Vid_dev_Conf", curInd);
        }

        private void Del_Click(string TableName, int RowInd)
        {
            // A negative or too-large index, such as when no row is focused, returns without any
            // change.
            if (RowInd < 0 || RowInd >= mf.DS_DescDRV.Tables[TableName].Rows.Count)
                return;

            // The index is read through DefaultView, so it must match the row order the grid was
            // bound to.
            DataRow curRow = mf.DS_DescDRV.Tables[TableName].DefaultView[RowInd].Row;

            if (curRow != null)
            {
                if (MessageBox.Show("Удалить из справочника значение <" + curRow["Name"].ToString() + ">? Это приведет к удалению ВСЕХ записей с данными, имеющими этот тип!!!", "Удаление записи", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // Unlike Add_Click, no AcceptChanges follows, so the row stays marked Deleted.
                    curRow.Delete();
                }
            }
        }
    }
}
