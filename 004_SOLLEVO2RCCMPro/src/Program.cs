using System;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO._2RCC_MPro
{
    static class Program
    {
        /// <summary>
        /// Подключение к БД (при первом запуске - окно настроек), вход в систему, затем браузер проектов.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DBMClass dbc = new DBMClass();
            if (dbc.Connect2DB(true) && dbc.ProLogin())
                Application.Run(new ProBrowser(dbc));
        }
    }
}
