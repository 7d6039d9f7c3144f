using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Xpo;

using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Keeps the registrar's compiled-map flag honest: a part of the configuration saved with
    /// changed bytes makes the compiled map out of date, as F_SetConfig.DisableActualCommpil does.
    /// </summary>
    class SetActualMap
    {
        /// <summary>
        /// Compares the new bytes with the copy taken when they were loaded. If they differ, the
        /// registrar's IsActualMap is cleared and the version's update time is set. Returns false
        /// when the database cannot be updated.
        /// </summary>
        public bool CheckAndSet(DBMClass dbmClass, int regId, List<byte> newList, List<byte> oldList)
        {
            if (newList != null && oldList != null && newList.SequenceEqual(oldList))
                return true;
            try
            {
                Regs reg = new XPQuery<Regs>(dbmClass._MainSession).FirstOrDefault(r => r.Id == regId);
                if (reg == null)
                    return false;
                if (!reg.IsActualMap)
                    return true;
                reg.IsActualMap = false;
                XPCollection PV_coll = dbmClass.Get_Collection(typeof(Proj_Versions), "Id", dbmClass._Vers_Id.ToString());
                if (PV_coll.Count == 1)
                    ((Proj_Versions)PV_coll[0]).Date_LastUpdate = DateTime.Now;
                dbmClass.Commit();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
