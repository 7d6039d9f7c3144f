using System.Linq;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// Упорядочить индексы: физ. устройства 1.. в канале, драйверы 1.. в устройстве,
        /// сквозные SIdx устройств и драйверов по порядку канал - индекс.
        /// regId - регистратор, если форма открыта не для него (0 - регистратор формы)
        /// </summary>
        public void ReindexProject(bool commit, int regId = 0)
        {
            if (regId != 0)
            {
                RegId = (ushort)regId;
                T_F_Devices.Criteria = T_L_Devices.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("Reg_Id=" + regId);
            }
            var devs = T_F_Devices.Cast<F_devices>().OrderBy(d => d.NChanel).ThenBy(d => d.Idx).ToList();
            int sF = 0, sL = 0;
            foreach (var ch in devs.GroupBy(d => d.NChanel))
            {
                int i = 0;
                foreach (F_devices d in ch)
                {
                    d.Idx = ++i;
                    d.SIdx = sF++;
                    int j = 0;
                    foreach (L_Devices l in T_L_Devices.Cast<L_Devices>().Where(l => l.Id_F == d).OrderBy(l => l.Idx).ToList())
                    {
                        l.Idx = ++j;
                        l.SIdx = sL++;
                    }
                }
            }
            if (commit)
                dbc.Commit();
        }

        /// <summary>
        /// Сообщить владельцу о закрытии формы
        /// </summary>
        private void notifyClosed()
        {
            formClose();
        }
    }
}
