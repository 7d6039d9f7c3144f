using System;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] startpar)
        {            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The window comes from mainForm.getInstance, the same instance the connection classes
            // use to update status labels.
            mainForm mainApp = mainForm.getInstance();
            Application.Run(mainApp);                        
         
        }//Main
    }
}//namespase
