/*
 * Helpers for the configuration form: copying and hex-formatting byte arrays, starting compilation
 * from the navigation bar, and marking the current register's compiled map as out of date while
 * stamping the project version's update time.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using System.Drawing.Design;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
  public partial class F_SetConfig : Form
  {
    #region

    private void InsArrayIntoArray(ref byte[] ReceiverArray, byte[] InsertArray, int Index1)
    {
      for (int i = 0; i < InsertArray.Length; i++)
      {
        // Index1 plus InsertArray.Length must not exceed ReceiverArray.Length.
        ReceiverArray[Index1 + i] = InsertArray[i];
      }
    }
    //---
    private string GetBString(byte[] m)
    {
      string valuestr = String.Empty;
      // Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives "0AFF"; an empty array
      // gives an empty string.
      foreach (byte b in m)
        valuestr += b.ToString("X2");
      return valuestr;
    }
    //---
    private void Nav_Compil_LinkClicked(object sender, NavBarLinkEventArgs e)
    {
      Tag = "1";
      CompilPro(false);
    }
    //---
    public void DisableActualCommpil()
    {
      DefRegRecord = (Regs)T_Regs.Lookup((int)RegId);

      // Nothing is written or committed when the map is already stale.
      if (DefRegRecord.IsActualMap)  // была ли компиляция проекта
      {
        DefRegRecord.IsActualMap = false;
        XPCollection PV_coll = dbc.Get_Collection(typeof(Proj_Versions), "Id", dbc._Vers_Id.ToString());
        // The version date changes only when exactly one row matches the current version id.
        if (PV_coll.Count == 1)
        {
          Proj_Versions PV = (Proj_Versions)PV_coll[0];
          PV.Date_LastUpdate = DateTime.Now;
        }
        dbc.Commit();
      }
    }
    #endregion
  }
}
