/*
 * Starts the editor form with the command-line arguments, which choose its mode and file.
 */
using System;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_DevDesc
{
    static class Program
    {
        /// <summary>
        /// Holds the single running editor form.
        /// </summary>
        public static F_DescDrv f_descdrv;

         /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            f_descdrv = new F_DescDrv(args);
            Application.Run(f_descdrv);
        }

        
    }

}
